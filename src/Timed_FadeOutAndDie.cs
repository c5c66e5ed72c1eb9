/*
 * After seconds of real time, lowers alpha by speed every frame on this object's material and its
 * direct children's, then destroys the object once alpha reaches zero. The fade is per frame, not
 * per second: 0.02 takes 50 frames.
 */
using UnityEngine;

public class Timed_FadeOutAndDie : MonoBehaviour 
{
	protected float timer;
	
	public float seconds = 3.0f;
	
	public float speed = 0.02f;
	
	float alpha;
	
	bool startfader;
	
	// Use this for initialization
	public void Start () 
	{
		timer = Time.realtimeSinceStartup;
		startfader = false;
		alpha = 1.0f;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		if(Time.realtimeSinceStartup > timer + seconds)
		{
			startfader = true;
		}
		
		if(startfader)
		{
			alpha -= speed;
		}
		
		if(alpha < 0.0f)
		{
			alpha = 0.0f;
		}
		
		// An object without a renderer throws here, and its GUIText material is faded instead.
		try
		{
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, alpha);
		}
		catch
		{
			guiText.material.color = new Color(guiText.material.color.r, guiText.material.color.g, guiText.material.color.b, alpha);
		}
		
		foreach(Transform child in transform)
		{
			try
			{
				child.renderer.material.color = new Color(child.renderer.material.color.r, child.renderer.material.color.g, child.renderer.material.color.b, alpha);
			}
			catch
			{
				child.guiText.material.color = new Color(child.guiText.material.color.r, child.guiText.material.color.g, child.guiText.material.color.b, alpha);
			}
		}
		
		if(alpha == 0.0f)
		{
			Destroy(gameObject);
		}
	}
}
