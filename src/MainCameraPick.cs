/*
 * Turns one pointer, the first touch on Android and iOS or the left mouse button elsewhere, into a
 * camera ray each frame and publishes per-frame flags, a click raycast and a drag target for other
 * components to read. Update resets the three frame flags, then either follows a held pointer or
 * clears every latch on release. The first frame of a press raycasts once for a DragableValue, and
 * while that press lasts the object hit is pulled to the ray's x and y. A child named LookAt, made
 * in Start, tracks the pointer.
 */
using UnityEngine;


using AssemblyCSharp;

public class MainCameraPick : MonoBehaviour 
{
	public GameObject TouchPointPrefab;
	
	GameObject touchPointGameObject;
	
	float touchXSpeed;
	float touchYSpeed;
	
	public Ray ray;
	public Vector3 touchPosition;
	
	public Transform getCollision;
	public RaycastClickResult clickResult = null;
	public RaycastDragResult dragResult = new RaycastDragResult();
	
	float oldTouchX;
	float oldTouchY;
	
	public Transform lastClickedTrans;
	
	public bool touchDown;
	
	public bool touchHit;
	public bool touchUp;
	
	public bool mouseLatch;
	public bool movable;
	
	public bool stopDragging;
	
	public bool nonEntitySpecificTouch;
	
	public bool touchSpeedLatch;
	
	public GameObject TouchPointGameObject
	{
		get
		{
			return touchPointGameObject;
		}
	}
	
	// Use this for initialization
	public void Start () 
	{
		touchPointGameObject = new GameObject("LookAt");
		touchPointGameObject.transform.parent = transform;
		
	}
	
	// Update is called once per frame
	public void Update () 
	{
		
		touchHit = false;
		touchUp = false;
		touchDown = false;
		
		
		
		// On mobile a frame with no touches leaves ray as it was on the last touched frame.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(Input.touchCount > 0)
			{
				touchDown = true;
				ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
			}
		}
		else
		{
			touchDown = Input.GetMouseButton(0);
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		}
		
		clickResult = new RaycastClickResult();
		clickResult.nonEntitySpecificTouch = touchDown;
		
		if(touchDown)
		{
			if(!touchSpeedLatch)
			{
				touchPosition = ray.origin;
				oldTouchX = touchPosition.x;
				oldTouchY = touchPosition.y;
				touchSpeedLatch = true;
			}
			else
			{
				// touchPosition still holds last frame's origin here, so the speed is the older
				// minus the newer of the two previous positions; moving toward lower x gives a
				// positive value.
				touchXSpeed = oldTouchX - touchPosition.x;
				touchYSpeed = oldTouchY - touchPosition.y;
			}
			oldTouchX = touchPosition.x;
			oldTouchY = touchPosition.y;
			
			
			touchPosition = ray.origin;
			
			bool lastClicked = Physics.Raycast(ray.origin, ray.direction * 10.0f, out clickResult.hit);
			// Only the first ClickableValue hit during a press is kept; it is cleared on release.
			if(lastClickedTrans == null && lastClicked && clickResult.hit.transform.GetComponent<ClickableValue>() != null)
			{
				lastClickedTrans = clickResult.hit.transform;
			}
			
			// mouseLatch makes touchHit true and picks the drag target only on the first frame of
			// a press.
			if(!mouseLatch)
			{
				
				touchHit = true;
				mouseLatch = true;
				
				if(Physics.Raycast(ray.origin, ray.direction * 10.0f, out dragResult.hit))
				{
					if(dragResult.hit.transform.GetComponent<DragableValue>() == null)
					{
						movable = false;
					}
					else
					{
						movable = true;
					}
				}
			}
			touchPointGameObject.transform.position = new Vector3(touchPosition.x, touchPosition.y, -200.0f);
			
		}
		else
		{
			// Every frame without a press, not just the release frame, sets touchUp and drops the
			// drag target.
			touchXSpeed = touchYSpeed = 0.0f;
			
			oldTouchX = touchPosition.x;
			oldTouchY = touchPosition.y;
			
			touchSpeedLatch = false;
			
			
			touchUp = true;
			mouseLatch = false;
			movable = false;
			
			dragResult = new RaycastDragResult();
			
			lastClickedTrans = null;
			
			// The marker is pushed far back along z rather than hidden.
			touchPointGameObject.transform.position = new Vector3(touchPosition.x, touchPosition.y, -200000.0f);
			
		}
		
		if(dragResult.hit.transform != null && touchDown && movable)
		{
			
			// Each held frame re-registers the drag and sets AutoMoveToPosition to the pointer's x
			// and y, keeping the object's own z.
			if(!dragResult.hit.transform.GetComponent<DragableValue>().OverrideDragControler && dragResult.hit.transform.GetComponent<DragableValue>().DragEnabled)
			{
				dragResult.hit.transform.GetComponent<DragableValue>().RegisterDragAction();
				dragResult.hit.transform.GetComponent<DragableValue>().AutoMoveToPosition = new Vector3(ray.origin.x, ray.origin.y, dragResult.hit.transform.position.z);
			}
		}
		
		
		
		
	}
	
	public float TouchXSpeed
	{
		get
		{
			return touchXSpeed;
		}
	}
	
	public float TouchYSpeed
	{
		get
		{
			return touchYSpeed;
		}
	}
}

public class RaycastClickResult
{
	public RaycastHit hit;
	public bool nonEntitySpecificTouch;
}

public class RaycastDragResult
{
	public RaycastHit hit;
}
