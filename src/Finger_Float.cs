using UnityEngine;

public class Finger_Float : MonoBehaviour {
	float t  =0;
	float t2 = 0;
	float t3 = 0;
	float alphamod = 0;
	int alphadir = 0;
	// Use this for initialization
	void Start () {
		t = Random.value * 100.0f;
	
	}
	
	// Update is called once per frame
	void Update () {
		// t advances a fixed step per frame, so the sway speed follows the frame rate.
		t+=0.005f;
		float speed = 20000 * Time.deltaTime;
		float rate = 3000 * Time.deltaTime;
		// speed/rate is always 20000/3000, as deltaTime cancels out.
		float x = Mathf.Sin((3.142f * t) * speed/rate)*0.128f *4;
		transform.Translate(new Vector3(x,0,0));
		
	
	}
}
