/*
 * Splash screen that requests the Title scene once two seconds have passed since Start.
 */
using UnityEngine;


public class Camera_Splash : Camera_Base 
{
	float timer;
	
	public void Start()
	{
		base.Start();
		timer = Time.time;
	}
		public void Update()
	{
		base.Update();
		
		if (Time.time > timer + 2)
			ChangeScene("Title");
	}




}
