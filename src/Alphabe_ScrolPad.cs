/*
 * Fills one letter pad from letterToDisplay. It finds the picture and letter children, passes the
 * picture its file name and this object's name as text, shows the uppercase letter, loads both
 * sounds from Resources, and then refreshes the picture. IsVisible switches the renderers of the
 * pad, its children and its grandchildren.
 */
using UnityEngine;

public class Alphabe_ScrolPad : MonoBehaviour {

	Alphabe_PictureClick picture;
	ClickableValue letter;
	public string letterToDisplay = "ee";
	
	void Start()
	{
		
		UpdateAppearances();

	}
	
	void Update()
	{
		
	}



	
	public void UpdateAppearances()
	{
		picture = transform.FindChild("picture").GetComponent<Alphabe_PictureClick>();
		letter = transform.FindChild("letter").GetComponent<ClickableValue>();
		
		// This has to be set before picture.UpdateAppearances below, because that call looks the
		// texture up by this name.
		picture.pictureFileName = letterToDisplay;
		picture.textOverride = this.name;
		letter.textOverride = CharTool.GetUnicodeChar(letterToDisplay).ToUpper();
		letter.actionSound = (AudioClip)Resources.Load("audio/alfaba/" + letterToDisplay);
		picture.actionSound = (AudioClip)Resources.Load("audio/figurs/" + letterToDisplay);
		picture.UpdateAppearances();
	}


	bool isVisible;

	public bool IsVisible
	{
		get { return isVisible; }
		set { isVisible = value; 
			  foreach(Transform child in transform)
				{
					child.renderer.enabled = isVisible;
					
					foreach(Transform grandchild in child)
					{
					grandchild.renderer.enabled = isVisible;
					}
				}
			transform.renderer.enabled = isVisible;
			
			
			
		}
	}


}
