/*
 * Turns the main camera's pick results into per-frame press states for this object: isHit on the
 * first frame of a press on it, isDown while held, and isReleased or isReleasedOutside on release.
 * Subclasses react through DoIsHitAction and PlaySoundIfActive, and the flags are recomputed on
 * each Update.
 */
using UnityEngine;

public class ClickableValue : ValueBase {
	
	public float seconds = 0.8f;
	
	public bool isDown =false;
	public bool hitLatch = false;
	public bool isHit = false;
	public bool isReleased = false;
	public bool isDownOverObject = false;
	public bool isDownUnconditionally = false;
	public bool isReleasedOutside = false;
	
	protected MainCameraPick camerapick ;

	Vector3 touchPosition;
	public Vector3 TouchPosition
	{
		get { return touchPosition;}
	}
	
	float timer =0.0f;
	
	public bool Disabled=false;

	// Use this for initialization
	public void Start () {
		base.Start();
		
		timer = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		base.Update();
		
		if (Disabled) return;
		
		// Refreshed before the start-up delay check, so it follows the pick even during the first
		// moments after Start.
		try 
		{
			RaycastClickResult res = Camera.main.GetComponent<MainCameraPick>().clickResult;
			
			if ( res.hit.transform == this.transform)
			{
				isDownUnconditionally = true;
			}
			else
			{
				isDownUnconditionally = false;
			}
		}
		catch
		{
			// do nothing if it fails, no error
		}
		
		// For the first seconds after Start, input is ignored and the latch is held, so a press
		// already down then is not taken as a hit.
		if (Time.realtimeSinceStartup < timer +seconds ) 
		{
			hitLatch = true;
			return;
		}
		
		// get mouse over object; 
		camerapick = Camera.main.GetComponent<MainCameraPick>();
		
		isHit = false;
		isReleased = false;
		isReleasedOutside = false;
		
		
		if (camerapick.touchDown  ){
			
			
			if (camerapick.lastClickedTrans != null && camerapick.lastClickedTrans == this.gameObject.transform)
			{
				
				if (hitLatch ==false) { isHit = true; }
				isDown=true;
				
				if (this.gameObject.transform != camerapick.clickResult.hit.transform)
				{
					isDownOverObject = false;
				}
				else
				{
					isDownOverObject = true;
					touchPosition = camerapick.clickResult.hit.transform.position;
					
				}
				
			}

			
			// Set for any press, even one that began over another object, so sliding onto this
			// object while held gives no hit; only a release clears it.
			hitLatch = true;
		}
		else // no longer held
		{		
			if (isDown  && !isDownOverObject) 
			{
			 isReleasedOutside = true;
			}
			
			if (isDown) { isReleased = true; }
			 
			hitLatch = false;
			isHit =false;
			isDown = false;
			isDownOverObject = false;
		}
		
		if (isHit)	Debug.Log("hit Object" + transform.name); 
		
		if (isHit)
		{
			DoIsHitAction();
		}
		
		PlaySoundIfActive();
	}
	
	public virtual void PlaySoundIfActive()
	{
		if (actionSound != null)
		{
			if (isHit)
			AudioSource.PlayClipAtPoint(actionSound, Camera.main.transform.position);
		}
	}
	
	public virtual GameObject DoIsHitAction()
	{
		return null;
	}
}
