/*
 * Moves an object toward a target position each frame, either following a drag or easing after
 * release. Another script marks a drag by calling RegisterDragAction each frame and sets
 * AutoMoveToPosition; Update turns that into isDragging, moves the object, handles return or
 * destroy on release, and then applies Boundaries and the corner nudges. SavePosition,
 * RestorePosition and ForceMoveTo share savedPosition as the home position.
 */
using UnityEngine;

public class DragableValue : ValueBase {
	
	/// <summary>
	/// A two-frame drag history: RegisterDragAction sets slot 0, and Update shifts it into slot 1.
	/// </summary>
	private bool[] dragStack = new  bool[2];
	
	private float lastDraggedInterval =0.0f;
	public float LastDraggedInterval
	{
		get{ return lastDraggedInterval;}
	}
	
	public bool DragEnabled=true;
	
	public bool isMagnetic = false;
	public bool returnOnDragRelease = false;
	public bool destroyOnDragRelease = false;
	public bool allowFreeMovement = false;
	public bool SavePositionOnInit = false;
	
	public bool isDragging = false;
	
	public bool isInContainer = false;
	
	public bool smoothMovingActive = false;
	
	private Vector3 smoothMoveToPosition;
	public Vector3 SmoothMoveToPosition
	{
		get {	return smoothMoveToPosition;}
		set { smoothMovingActive=true;  smoothMoveToPosition = value;}
	}
	public bool SmoothMovingActive
	{
		get {return smoothMovingActive;}
	}
	
	public bool IsInContainer
	{
		get { return isInContainer;}
		set { isInContainer = value;}
	}
	
	public float TimeSinceDragTrue
	{
		get {return timeSinceDragTrue;}
		set {timeSinceDragTrue = value;}
	}
	
	public bool IsDragging
	{
		get { return isDragging;}
		set {isDragging = value;}
	}
	
	public bool magnetLatch = false;
	
	bool pendingReturn = false;
	bool pendingDestroy = false;
	
	/// <summary>
	/// Clears both the option and any pending destroy, so neither destroy path in Update fires.
	/// </summary>
	public void BlockDestroyOnDragRelease()
	{
		destroyOnDragRelease = pendingDestroy  = false;
	}
	
	public bool MagnetLatch
	{
		get {return magnetLatch;}
		set { magnetLatch =value;}
	}
	
	float timeSinceDragStart =0f;
	float timeSinceDragTrue = 0.0f;
	
	public bool soundlatch = false;
	
	public bool hasBeenDraggedAtLeastOnce=false;
	public bool overrideDragControler = false;
	
	public bool OverrideDragControler
	{
		get {return overrideDragControler;}
		set {overrideDragControler = value;}
	}
	
	Vector3 autoMoveToPosition;
	Vector3 savedPosition;
	
	public Vector3 AutoMoveToPosition 
	{
		get {return autoMoveToPosition;}
		set {autoMoveToPosition = value;}
	}
	
	float AutoMoveSmoothFactorX;
	float AutoMoveSmoothFactorY;
	
	int updatecyclesPassed =0;
	
	Boundaries boundaries;
	
	// Use this for initialization
	public void Start () {
		
		base.Start();
		
		// Uses the first frame's deltaTime as a fixed easing fraction for the object's whole life,
		// at most the whole gap so a slow first frame cannot overshoot.
		AutoMoveSmoothFactorX = Mathf.Min(1, 10*Time.deltaTime);
		AutoMoveSmoothFactorY = Mathf.Min(1, 10*Time.deltaTime);
		
		boundaries = GetComponent<Boundaries>();
		
		if (SavePositionOnInit) SavePosition(); // automatic save on create
	}
	
	public void SavePosition()
	{
		savedPosition =  transform.position;
		AutoMoveToPosition = transform.position;
	}
	
	/// <summary>
	/// Setting overrideDragControler makes the next Update treat the object as released even if a
	/// drag was registered, and that Update clears the flag again; the fresh dragStack drops any
	/// drag already recorded.
	/// </summary>
	public void RestorePosition(bool immediately)
	{
		if (immediately)
		{
			transform.position =  savedPosition;
			AutoMoveToPosition = transform.position;
		}
		else
		{
			AutoMoveToPosition =  savedPosition;
		}
	   
		// then reset all mechanism
		
		overrideDragControler = true;// to stop the drag on the object
		dragStack = new bool[2];
		isDragging = false;
	}
	
	/// <summary>
	/// Leaves the drag state alone, so the object reaches the new position through the normal
	/// movement step rather than at once.
	/// </summary>
	public void ForceMoveTo(Vector3 position)
	{
		savedPosition = position;
		AutoMoveToPosition = savedPosition;
	}
	
	// Update is called once per frame
	public  void Update () {
		
		// The counter is raised here and again below, so it passes 3 during the second Update and
		// stops at 10.
		if (updatecyclesPassed <10) updatecyclesPassed +=1;
		
		base.Update();
		
		dragStack[1] = dragStack[0]; // just a simple 2 entry stack
		
		dragStack[0] = false;
		
		// Slot 0 was just cleared, so this is true only when RegisterDragAction ran since the
		// previous Update; one frame without it ends the drag.
		if ((dragStack[1] || dragStack[0]) && !OverrideDragControler && DragEnabled)
		{
			isDragging = true;
		}
		else // No longer being dragged clear the dragging
		{
			if (isDragging)
			{
				lastDraggedInterval = Time.time;
			}
			isDragging = false;
			overrideDragControler = false;
		}
		
		float scalex=0;
		float scaley =0;
		
		if (isDragging)
		{
			timeSinceDragTrue = Time.time;
			
			// A scale of 1 puts the object exactly on AutoMoveToPosition this frame, so it follows
			// the drag target without lag.
			scalex = 1f;
			scaley = 1f;
			magnetLatch = false;
			hasBeenDraggedAtLeastOnce = true;
			
			if (soundlatch== false)
			{
				if (actionSound != null)
					{
						AudioSource.PlayClipAtPoint(actionSound, Camera.main.transform.position);
					}
			}
			soundlatch =true;

			if (soundlatch == false) // here to stop the first drag
				timeSinceDragStart = Time.time ;

		}
		else
		{
			// A released object closes a fixed fraction of the gap each frame; with a factor of
			// about 0.167 (a first frame at 60 fps), a 60-unit gap shrinks by 10 units that frame.
			scalex = AutoMoveSmoothFactorX;
			scaley = AutoMoveSmoothFactorY;
			
			// The flag is set on every released frame while returnOnDragRelease holds, so from the
			// second released Update on, the target is reset to savedPosition each frame unless
			// the object is in a container.
			if (pendingReturn && !overrideDragControler && !isInContainer)
			{
				AutoMoveToPosition = savedPosition;
				pendingReturn = false;
			}
			
			// Destroy happens the frame after release, because the pending flags are set only after
			// these checks.
			if (pendingDestroy && !overrideDragControler && !isInContainer && hasBeenDraggedAtLeastOnce)
			{
				Destroy(this.gameObject);
				pendingDestroy = false;
				Debug.Log("Removed");
			}
			
			if (returnOnDragRelease) pendingReturn = true;
			if (destroyOnDragRelease) pendingDestroy = true;
			
			soundlatch = false; //reset the sound
			
		}
		
		Vector3 movement;
		
		if (!overrideDragControler)
		{
			movement = new Vector3((AutoMoveToPosition.x -   transform.position.x  )*scalex, (AutoMoveToPosition.y -  transform.position.y  )*scaley, 0.0f); // x or y distance
		
			// With allowFreeMovement, the object moves here only while dragged; when released it
			// follows the smooth-move target below instead, stopping once both steps are under
			// 0.001 units.
			if (!allowFreeMovement || isDragging )
				transform.position = new Vector3(transform.position.x +movement.x,  transform.position.y+movement.y, transform.position.z);
		}
		else // it is overriden
		{
			 AutoMoveToPosition = savedPosition;
			transform.position = savedPosition;   // instant restore
		}
		
		
		if (isDragging) { smoothMovingActive = false; }
		
		if (allowFreeMovement && !isDragging)
		{
			if (smoothMovingActive )
			{
				Vector3 smoothMovement = new Vector3( (SmoothMoveToPosition.x - transform.position.x  )*AutoMoveSmoothFactorX,( SmoothMoveToPosition.y - transform.position.y)*AutoMoveSmoothFactorY, 0 );
			
				transform.position = new Vector3(transform.position.x +smoothMovement.x,  transform.position.y+smoothMovement.y, transform.position.z);
				
				if (smoothMovement.x > -0.001f && smoothMovement.x < 0.001f )
				if (smoothMovement.y > -0.001f && smoothMovement.y < 0.001f )
				{
				smoothMovingActive = false;
				}
				
			
			}
		}
		
		if (updatecyclesPassed <10) updatecyclesPassed +=1;
		
		// With destroyOnDragRelease, this removes the object once it is neither dragged nor in a
		// container and 0.2 seconds have passed since the last dragged frame; timeSinceDragTrue
		// starts at 0, so no drag needs to have happened.
		if (updatecyclesPassed > 3 && !isDragging && !isInContainer && Time.time > timeSinceDragTrue + 0.2f )
		if (destroyOnDragRelease)
		{ 
			Destroy(this.gameObject); return;
		}
		
		// Boundaries act after all movement, so a drag or ease that leaves the rectangle is pulled
		// back in the same frame.
		if (boundaries != null)
		{
				this.transform.position = boundaries.checkBoundaries(transform.position);
		}

		
		// In the lower corners the object is pushed inward by one unit per Update, regardless of
		// frame time.
		if (this.transform.position.x < -140.0f)
			if (this.transform.position.y < -100.0f)
		{
			this.transform.position = new Vector3(transform.position.x + 1, this.transform.position.y, transform.position.z);
		}
		if (this.transform.position.x > 140.0f)
			if (this.transform.position.y < -100.0f)
		{
			this.transform.position = new Vector3(transform.position.x - 1, this.transform.position.y, transform.position.z);
		}
	}
	
	/// <summary>
	/// Must be called every frame while the object is dragged; Update reads it on its next run.
	/// </summary>
	public void RegisterDragAction()
	{
		dragStack[0] = true;
	}
	
}
