using UnityEngine;

public class Rotate : MonoBehaviour 
{
	
	public float speed = 1;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// speed 1 means 45 degrees per second about z, and negative values reverse the direction.
		transform.Rotate(new Vector3(0, 0, speed * 45 * Time.deltaTime));
	}
}
