/*
 * Bobs the object upward by adding only the non-negative part of a cosine wave to its height each
 * frame, starting from a random phase.
 */
using UnityEngine;

public class Bounce : MonoBehaviour {
 
 	float t=0.0f;
	float t2 =0.0f;
	float t3 =0.0f;
    
 
	// Use this for initialization
	
	
	void Start () {
		

		t2 = Random.value*100;
	}
	
	// Update is called once per frame
	void Update () {
		float PoX = transform.position.x;
		float PoY = transform.position.y;
		float PoZ = transform.position.z;
		
		t2 +=0.03f;
		// t2 grows 0.03 per frame, so the argument v/1000 grows by about 0.19 radians per frame,
		// about 33 frames per cycle.
		float  v =2000* (3.142f*t2);

		
		float p  =   (Mathf.Cos(v/1000.0f))*0.5f;
		
		if (p > -0.0001)
		{
		PoY +=p;
		}
		
		transform.position = new Vector3(PoX, PoY, PoZ);
	}
}
