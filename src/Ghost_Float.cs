/*
 * Makes an object hover: each frame its position and z rotation step along sine and cosine waves
 * from randomly seeded phases, and its alpha swings between two limits.
 */
using UnityEngine;

public class Ghost_Float : MonoBehaviour {
	float t  =0;
	float t2 = 0;
	float t3 = 0;
	float alphamod = 0;
	int alphadir = 0;

	public float frequency = 500;
	public float sampleRate = 400;
	public float timeT = 0.005f;
	public float spreadX =0.128f;
	public float spreadY =0.2f;
	public float spreadR = 0.1f;
	public float fadespeed = 0.005f;
	public float minAlpha = 0.25f;
	public float maxAlpha = 1.0f;
	// Use this for initialization
	void Start () {
		t = Random.value * 100.0f;
		t2 = Random.value * 100.0f;
		t3 = Random.value * 100.0f;
		alphamod = 0;
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b,-alphamod);
	}
	
	// Update is called once per frame
	void Update () {
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;
		float xR = transform.rotation.eulerAngles.x;
		float yR = transform.rotation.eulerAngles.y;
		float zR = transform.rotation.eulerAngles.z;
		t+=timeT;
		t2+=timeT;t3+=timeT;
		// Time.deltaTime cancels in speed/rate, so the wave factor is frequency/sampleRate, which
		// is 1.25 by default.
		float speed = frequency * Time.deltaTime;
		float rate = sampleRate * Time.deltaTime;
		
		
		
		
		
		// The offsets are added to the current position rather than a fixed origin.
		x += Mathf.Sin((3.142f * t) * speed/rate)*spreadX;
		y += Mathf.Cos((3.142f * t2)* speed/rate)*spreadY;
		zR += Mathf.Cos((3.142f * t3) * speed/rate)*spreadR;
		// An alphadir of 0 fades in and 1 fades out. Starting from 0, the first frame clamps alpha
		// up to minAlpha.
		if(alphadir == 0){
			alphamod+=fadespeed;
		}else{
			alphamod-=fadespeed;
		}
		if(alphamod < minAlpha){
			alphamod = minAlpha;
			alphadir = 0;
		}
		if(alphamod > maxAlpha){
			alphamod = maxAlpha;
			alphadir = 1;
		}
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b,alphamod);
		
		
		
		
		transform.eulerAngles = new Vector3(xR, yR, zR);
		transform.position = new Vector3(x, y, z);
		
	}
}
