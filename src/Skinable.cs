/*
 * Shows one cell of a sprite-sheet material on this renderer, chosen from the sibling ValueBase's
 * ItemValue. Init runs its body once, guarded by hasInit, and Update repeats the same mapping
 * every frame so the cell follows value changes. In the default mode values 1 to 10 pick indexes 0
 * to 9 of defaultRow; with useTrueIndexesAndRows the value is split into a row and an index across
 * the sheet.
 */
using UnityEngine;

public class Skinable : MonoBehaviour 
{
	public Material SkinSet;
	
	public int celSizeX = 100;
	public int celSizeY = 100;
	
	public int textureSizeX = 1024;
	public int textureSizeY = 1024;
	
	public int defaultRow = 0;
	public int defaultIndex = 0;
	
	public bool defaultIndexToItemValue = true;
	
	public bool displayWrappedIllegalValue = false;
	
	public Color color = new Color(0.6f, 0.6f, 0.6f, 1.0f);
	
	public bool useTrueIndexesAndRows;
	
	private bool hasInit;
	
	private Material skinCopy;
	
	// Use this for initialization
	void Start () 
	{
		
		
		Init();
	}
	
	public void Init()
	{
		if(!hasInit)
		{
			ChangeImageCel(defaultRow, defaultIndex);
			hasInit = true;
			
			if(defaultIndexToItemValue)
			{
				if(GetComponent<ValueBase>() != null)
				{
					int toItemVal = GetComponent<ValueBase>().ItemValue;
					
					if(!useTrueIndexesAndRows)
					{
						if(toItemVal > 0 && toItemVal < 11)
						{
							ChangeImageCel(defaultRow, toItemVal-1);
							
							
							renderer.enabled = true;
						}
						else	
						if(!displayWrappedIllegalValue)
						{
							renderer.enabled = false;
						}
					}
					else
					{
						// With 1024 and 100, integer division gives 10 cells per row, so value 23
						// becomes row 2, index 3.
						int indexesPerRow = textureSizeX/celSizeX;
						int row = toItemVal / indexesPerRow;
						
						ChangeImageCel(row, toItemVal%indexesPerRow);
					}
					
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(defaultIndexToItemValue)
		{
			if(GetComponent<ValueBase>() != null)
			{
				int toItemVal = GetComponent<ValueBase>().ItemValue;
				
					if(!useTrueIndexesAndRows)
					{
						if(toItemVal > 0 && toItemVal < 11)
						{
							ChangeImageCel(defaultRow, toItemVal-1);
							
							
							renderer.enabled = true;
						}
						else	
						if(!displayWrappedIllegalValue)
						{
							renderer.enabled = false;
						}
					}
					else
					{
						int indexesPerRow = textureSizeX/celSizeX;
						int row = toItemVal / indexesPerRow;
						
						ChangeImageCel(row, toItemVal%indexesPerRow);
					}
					
			}
		}
	}
	
	
	public void ChangeImageCel(int row, int index)
	{
		defaultRow = row;
		defaultIndex = index;
		
		// Reading renderer.material after assigning gives this renderer its own instance, so the
		// scale, offset and colour do not touch other users of SkinSet; it is made once and kept.
		if(skinCopy == null)
		{
			renderer.material = SkinSet;
			skinCopy = renderer.material;
		}
		
		// With 100-pixel cells on a 1024 sheet each cell spans about 0.098 of the texture per
		// axis.
		Vector2 uvScale = new Vector2((float)celSizeX/(float)textureSizeX, (float)celSizeY/(float)textureSizeY);
		renderer.material.SetTextureScale("_MainTex", uvScale);
		
		// Rows count down from the top of the texture: row 0 with 100-pixel cells gives (1024 -
		// 100) / 1024 ≈ 0.902.
		float yoffsetvalue = (float)(textureSizeY - ((row * celSizeY) + celSizeY))/(float)textureSizeY;
		float xoffsetvalue = uvScale.x*index;
		
		Vector2 uvOffset = new Vector2(xoffsetvalue, yoffsetvalue);
		renderer.material.SetTextureOffset("_MainTex", uvOffset);
		
		renderer.material.color = color;
	}
	
}
