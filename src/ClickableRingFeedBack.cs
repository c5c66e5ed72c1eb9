/*
 * A button that reacts to a tap but not to a swipe. A hit opens a 0.2 second window; if the
 * camera's horizontal touch speed stays small throughout, it spawns an expanding ring, plays
 * actionSound and raises isHitNoSwipe for that frame. Rings grow toward maxScale while fading, and
 * each finished ring requests a scene change when gotoSceneWhenClicked is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClickableRingFeedBack : ClickableValue {

	float scaleSpeed = 60;
	
	List<Transform> particles;
	
	public GameObject particlePrefab;
	public string gotoSceneWhenClicked;
	
	public Vector3 maxScale = new Vector3(30,30,30);
	
	bool hitWasActive;
	float sinceLastHitTimer;
	
	public bool isHitNoSwipe;
	
	public void Start()
	{
		base.Start();	
		particles = new List<Transform>();
		
	}

	
	public void Update()
	{
		base.Update();
		
		// The flag is cleared every frame, so other objects see it only on the frame a tap is
		// confirmed.
		isHitNoSwipe = false;
		
		if (isHit)
		{
			sinceLastHitTimer = Time.time;
			hitWasActive = true;
			
		}
		
		if (particles.Count > 0)
		{
			UpdateParticles();
		}
		
		
		// A swipe cancels the pending tap; for example, TouchXSpeed 0.003 scales to 9, which is
		// above the threshold of 8.
		if (hitWasActive && Mathf.Abs(Camera.mainCamera.GetComponent<MainCameraPick>().TouchXSpeed * 3000) > 8)
			hitWasActive = false;
		
		if (hitWasActive && Time.time > sinceLastHitTimer + 0.2f) 
		{
			InitParticle();
			AudioSource.PlayClipAtPoint(actionSound, Camera.main.transform.position);
			hitWasActive = false;	
			isHitNoSwipe = true;
		}
	}
	
	/// <summary>
	/// The empty body stops the base PlaySoundIfActive from doing anything for this class; the
	/// sound is played from Update on a confirmed tap instead.
	/// </summary>
	public override void PlaySoundIfActive()
	{
		
		
	}
	
	void InitParticle()
	{
		
		GameObject go = (GameObject)Instantiate(particlePrefab);
		
		go.transform.position = transform.position;
		go.transform.Translate(0,0,-0.5f);
		go.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		go.transform.parent = transform;
		particles.Add(go.transform);
		
	}
	
	void UpdateParticles()
	{
		for (int i = particles.Count-1; i >= 0; i--)
		{
			Transform p = particles[i]; 
				
			// The ring is detached while it is scaled, so its localScale is not multiplied by the
			// button's scale, and it is re-parented at the end of the loop.
			p.parent = null;
			p.localScale = Vector3.MoveTowards(p.localScale,maxScale,scaleSpeed * Time.deltaTime);
			
			// The ring fades as it grows: with maxScale.x 30, a scale of 15 gives alpha 0.5.
			float alpha = 1 - p.localScale.x / maxScale.x;
			
			p.renderer.material.color = new Color(0.5f, 0.5f , 0.5f, alpha);
			
			
			// The ring ends within one unit of the maximum; growing at 60 per second from 0.1, it
			// passes 29 after about half a second.
			if (p.localScale.x > maxScale.x - 1)
			{
				particles.Remove(p);
				Destroy(p.gameObject);
				if (gotoSceneWhenClicked.Length > 0)
					Camera.main.GetComponent<Camera_Base>().ChangeScene(gotoSceneWhenClicked);
			}
			
			
			p.parent = transform;
		
		}
	}
}
