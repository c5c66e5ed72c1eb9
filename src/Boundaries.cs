/*
 * Clamps an object's position to a rectangle and raises a flag while it is outside, for objects
 * that also carry a DragableValue.
 */
using UnityEngine;

public class Boundaries : MonoBehaviour {

	public float top = 100.0f;
	public float bottom =-140.0f;
	public float left = -170.0f;
	public float right = 150.0f;
	
	public bool IsInViolationOfBoundary = false;
	
	public bool Disabled = false;
	
	// Use this for initialization
	void Start () {
	
		
	}
	
	/// <summary>
	/// Tests the current transform position, not pos, against the limits and replaces only the
	/// offending axes of pos; for example, a transform x of 160 returns x 150 with pos's y and z.
	/// Without a DragableValue it returns pos unchanged and clears the flag.
	/// </summary>
	public Vector3 checkBoundaries(Vector3 pos)
	{
		if (Disabled) return new Vector3(transform.position.x, transform.position.y, transform.position.z); // just return the old position
		
		float xPos = pos.x;
		float yPos = pos.y;
		
		bool Broken =false;
		if (transform.position.x > right) 
		{
			xPos = right;
			Broken = true;
		}	
			
	    if (transform.position.x < left) 
		{
			xPos = left;
			Broken = true;
		}
			
	    if (transform.position.y < bottom) 
		{
			yPos = bottom;
			Broken = true;
		}
			
	    if (transform.position.y > top) 
		{
			yPos = top;
			Broken = true;
		}
		
		if (this.GetComponent<DragableValue>() != null  && Broken ) 
		{
			IsInViolationOfBoundary= true;
			return new Vector3(xPos,yPos, pos.z );
		}
		
		IsInViolationOfBoundary =false;
		return pos;
	}
}
