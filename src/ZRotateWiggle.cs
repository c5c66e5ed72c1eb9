using UnityEngine;

public class ZRotateWiggle : MonoBehaviour {

	private float t3;
	
	// Time between cycles of samples, in seconds, and time in between samples, in seconds
	[HideInInspector]
	public float frequency = 500.0f;//in Hz
	[HideInInspector]
	public float sampleRate = 400.0f;//in Hz
	[HideInInspector]
	public float timeT = .005f; //time between sample in seconds
	[HideInInspector]
	public float spreadR = .100000f;
	
	// Use this for initialization
	void Start () {
	
		t3 = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		//Create magical variables to make wiggling easier
		float rotx = transform.rotation.eulerAngles.x;
		float roty = transform.rotation.eulerAngles.y;
		float rotz = transform.rotation.eulerAngles.z;
		// Grows by a fixed step per frame, not per second, so the wiggle runs faster at higher
		// frame rates.
		t3 = t3 + timeT; //timestep in seconds
		
		// deltaTime would cancel out, and a frame of zero time would divide zero by zero, so the
		// argument is 3.142 * t3 * frequency / sampleRate; the defaults give 3.9275 * t3.
		float cosarg = ((3.142f) * t3 * frequency) / sampleRate;
		
		// Adds to the current angle every frame, so each frame moves up to spreadR (0.1 degree).
		rotz = rotz + Mathf.Cos(cosarg) * spreadR;
		
		transform.eulerAngles = new Vector3(rotx,roty,rotz);
	}
}
