/*
 * Slides a panel along x between closedPosition and openPosition, reversing direction on each
 * click and hiding its descendants' renderers and colliders once it settles closed. Each frame it
 * covers 2 × deltaTime of the remaining gap, so it eases in without quite arriving; y and z are
 * forced to the closed values.
 */
using UnityEngine;

public class OpenClose : ClickableValue
{
	public bool opening = false;
	
	public bool updateOnce;
	
	public Vector3 openPosition = new Vector3(219.0f, 127.0f, -820.0f);
	public Vector3 closedPosition = new Vector3(-190.0f, 127.0f, -820.0f);
	
	// Use this for initialization
	public void Start () 
	{
		base.Start();
		
		transform.position = closedPosition;
		
	}
	
	// Update is called once per frame
	public void Update () 
	{
		base.Update();
		
		if(!updateOnce)
		{
			updateOnce = true;
			transform.position = closedPosition;
		}
		
		
		if(isHit && !Disabled)
		{
			opening = !opening;
			
			ChildsVisible(true);
		}
		
		if(opening)
		{
			// While opening and still between 3 below and 30 above the closed x, the children are
			// shown.
			if(transform.position.x < closedPosition.x+30.0f && transform.position.x > closedPosition.x-3.0f)
			{
				ChildsVisible(true);
			}
			transform.position = new Vector3(transform.position.x + (openPosition.x-transform.position.x)*2.0f*Time.deltaTime, 
			                                 closedPosition.y, 
			                                 closedPosition.z);
		}
		else
		{
			transform.position = new Vector3(transform.position.x + (closedPosition.x-transform.position.x)*2.0f*Time.deltaTime, 
			                                 closedPosition.y, 
			                                 closedPosition.z);
			// Children are hidden only once the closing slide is within 0.1 to 2 units of the
			// closed x.
			if(transform.position.x < closedPosition.x + 2.0f && transform.position.x > closedPosition.x + 0.1f)
			{
				ChildsVisible(false);
				
				Debug.Log("Hidetrigger");
			}
		}
		
		// A click on a direct child named mapscreen closes the panel.
		foreach(Transform child in transform)
		{
			if(child.name == "mapscreen" && child.GetComponent<ClickableValue>().isHit)
			{
				opening = false;
			}
		}
		
		transform.position = new Vector3(transform.position.x, closedPosition.y, closedPosition.z);
		
	}
	
	void ChildsVisible(bool onOff)
	{
		foreach(Transform child in transform)
		{
			RecurseVisible(child, onOff);
		}
	}
	
	void RecurseVisible(Transform trans, bool onOff)
	{
		foreach(Transform child in trans)
		{
			RecurseVisible(child, onOff);
		}
		
		// A transform without a renderer or collider throws here; the empty catch lets the walk go
		// on.
		try
		{
			trans.renderer.enabled = onOff;
		}
		catch
		{
		}
		
		try
		{
			trans.collider.enabled = onOff;
		}
		catch
		{
		}
	}
}
