using UnityEngine;

public class sphericalrefmap : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moving 800 units in x or 600 in y shifts the texture by one full width or height, in the
		// opposite direction.
		Vector2 UVOffset = new Vector2(-transform.position.x/800.0f,-transform.position.y/600.0f);
		renderer.material.SetTextureOffset("_MainTex", UVOffset);
	}
}
