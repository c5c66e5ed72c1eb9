/*
 * Orbits the object around its starting position in the x-y plane at radius rad, starting at the
 * top and moving clockwise; time grows by timeModifier per second, so one revolution takes
 * 1/timeModifier seconds, 50 s at 0.02.
 */
using UnityEngine;

public class MoveinCircle : MonoBehaviour 
{
	protected float wholecircle;
	protected float time;
	protected Vector3 OrgPosition;
	public float rad = 4.8f;
	public float timeModifier = 0.02f;
	// Use this for initialization
	void Start () 
	{
		wholecircle = 2.0f * Mathf.PI;
		time = 0.0f;
		
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;
		
		OrgPosition = new Vector3(x, y, z);
		
		transform.position = new Vector3(x, y-rad, z);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		time += timeModifier * Time.deltaTime;
		
		float divx = Mathf.Sin(time*wholecircle);
		float divy = Mathf.Cos(time*wholecircle);
		
		float newx = OrgPosition.x + (divx * rad);
		float newy = OrgPosition.y + (divy * rad);
		
		transform.position = new Vector3(newx, newy, OrgPosition.z);
	}
}
