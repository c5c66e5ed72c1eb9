using UnityEngine;

public class Timed_Death : MonoBehaviour 
{
	protected float timer;
	public float seconds = 3.0f;
	
	// Use this for initialization
	public void Start () 
	{
		timer = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// Counts wall-clock seconds from Start and is unaffected by timeScale.
		if(Time.realtimeSinceStartup > timer + seconds)
		{
			Destroy(gameObject);
		}
	}
}
