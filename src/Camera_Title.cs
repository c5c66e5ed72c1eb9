/*
 * Title screen camera that starts the fade to the Info scene on any frame in which TitleButtonInfo
 * reports a hit.
 */
using UnityEngine;

public class Camera_Title : Camera_Base 
{
	
	ClickableValue infobutton;
	string path;
	
	public void Start()
	{
		base.Start();
		infobutton = GameObject.Find("TitleButtonInfo").GetComponent<ClickableValue>();
		
		
		

	}
	public void Update()
	{
		base.Update();
		
		if (infobutton.isHit)
		{
			Debug.Log(path);
			
			ChangeScene("Info");
			
		}
		
		
	}

}
