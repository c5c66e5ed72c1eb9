/*
 * Shows a picture chosen by name: on the first Update it takes the texture in images whose name
 * equals pictureFileName and sets it as the material's main texture.
 */
using UnityEngine;

public class Alphabe_PictureClick : ClickableRingFeedBack 
{
	public Texture[] images;
	Texture currentTexture;
	ClickableValue letter;
	bool updateOnce;
	public string pictureFileName;

	
	public void Start()
	{
		base.Start();	
		
	}
	public void Update()
	{
		base.Update();

		if (!updateOnce) 
		{
			updateOnce = true;
			UpdateAppearances();		
		}

		

	}	
	public void UpdateAppearances()
	{
		// If no name matches, currentTexture keeps its previous value, which is null before any
		// match.
		foreach (Texture tex in images)
		{
			if (tex.name.Equals(pictureFileName))
			{
				currentTexture = tex;
				break;
			}
		}
		renderer.material.SetTexture("_MainTex",currentTexture);
	}
}
