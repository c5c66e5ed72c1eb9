/*
 * Fades scenes in and out through a "fader" child of the main camera. After Start the fader is
 * opaque and its alpha falls by one per second to zero. ChangeScene raises the alpha by one per
 * second and loads the level once it passes one. FaderAlpha writes the alpha into the fader
 * material and keeps its colour.
 */
using UnityEngine;

public class Camera_Base : MainCameraPick {

	float sceneChangeTimer, timeSinceStart, startAngle, faderAlpha;
	
	bool sceneChanging;
	string changeToLevel;
	Transform fader;
	bool isFinishedFade;
	
	public void Start()
	{
		base.Start();	
		
		startAngle = 90;
		
		// Start needs a child named "fader" with a renderer, because the FaderAlpha setter below
		// writes to its material.
		fader = Camera.mainCamera.transform.FindChild("fader");
		
		FaderAlpha = 1.0f;
		timeSinceStart = Time.time;
		
		isFinishedFade = false;
		
	}

	public void Update()
	{
		base.Update();
		
		if (sceneChanging)
		{
			FaderAlpha +=  1 * Time.deltaTime;
			if (FaderAlpha > 1.0f)
			{
				FaderAlpha = 1.0f;
				Application.LoadLevel(changeToLevel);
				isFinishedFade = true;
			}
		}
		else if (!isFinishedFade)
		{
			FaderAlpha -=  1 * Time.deltaTime;
			isFinishedFade = false;
			if (FaderAlpha < 0)
			{
				FaderAlpha = 0;
				sceneChanging = false;
				isFinishedFade = true;
			}
		}
		
	}

	public void ChangeScene(string changeToLevel)
	{
		
			this.changeToLevel = changeToLevel;
			// The target is stored even while a fade is already running, so a later call replaces
			// the level that will be loaded.
			if (sceneChanging)
				return;
			
			sceneChanging = true;
			isFinishedFade = false;
		
		
	}



	public float FaderAlpha
	{
		get { return faderAlpha; }
		set { faderAlpha = value; 
		fader.renderer.material.color = new Color(fader.renderer.material.color.r,
			fader.renderer.material.color.g,
			fader.renderer.material.color.b,
			value);}
	}
	
}
