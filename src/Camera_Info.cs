/*
 * Info screen. A language button hides the menu and spawns a scrollable text box filled from that
 * language's html text resource. The back button starts the fade to Title when no text box is
 * held; otherwise it destroys the text box and shows the menu again.
 */
using UnityEngine;

public class Camera_Info : Camera_Base
{
	
	ClickableValue infoCentrum, infoDibi, infoEng, infoKurdi, infoSkol, backbutton, infoSv;
	
	string path;
	DynamicTextboxScrollable textbox;
	GameObject menu;
	
	public GameObject textboxPrefab;
	
	
	public void Start()
	{
		base.Start();
		
		menu = GameObject.Find("menu");
		backbutton = GameObject.Find("backbutton").GetComponent<ClickableValue>();
		infoEng = GameObject.Find("infoEng").GetComponent<ClickableValue>();
		infoKurdi = GameObject.Find("infoKurdi").GetComponent<ClickableValue>();
		infoSv = GameObject.Find("infoSv").GetComponent<ClickableValue>();
		
		
		
		

	}
	public void Update()
	{
		base.Update();
		
		if (infoEng.isHit)
		{
			menu.renderer.enabled = false;
			textbox = ((GameObject)Instantiate(textboxPrefab)).GetComponent<DynamicTextboxScrollable>();
			// These assets load from a Resources folder by path without an extension; a missing
			// asset leaves target null.
			TextAsset target = (TextAsset)Resources.Load("html/infoenglish");
			textbox.Text = target.text;
		}
		
		if (infoKurdi.isHit)
		{
			textbox = ((GameObject)Instantiate(textboxPrefab)).GetComponent<DynamicTextboxScrollable>();
			menu.renderer.enabled = false;
			TextAsset target = (TextAsset)Resources.Load("html/infokurdi");
			textbox.Text = target.text;
		}
		
		if (infoSv.isHit)
		{
			textbox = ((GameObject)Instantiate(textboxPrefab)).GetComponent<DynamicTextboxScrollable>();
			menu.renderer.enabled = false;
			TextAsset target = (TextAsset)Resources.Load("html/infosvenska");
			textbox.Text = target.text;
		}
		
		
		
		
		
		if (backbutton.isHit)
		{
			
			// When a text box is held, a press takes the second branch and clears the reference,
			// so only a later press with no text box changes scene.
			if (textbox == null)
			{
				ChangeScene("Title");
			}
			
			if (textbox != null)
			{
				Destroy(textbox);
				textbox = null;
				menu.renderer.enabled = true;
			}
			
		}
		
		
	}

}
