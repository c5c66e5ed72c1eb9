/*
 * Releases balloons from a prefab every quarter second until 80 are in flight. Each balloon gets
 * one of the first four textures and a random x between -50 and 50. Balloons rise 100 units per
 * second and are destroyed above y 130. Start points the again button at the configured scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class Balloons : MonoBehaviour {


	List<Transform> baloons = new List<Transform>();
	int maxBaloons = 80;
	float baloonReleaseTimer;
	ClickableRingFeedBack back, again;
	
	public GameObject baloonPrefab;
	public string sceneToResetOnAgainButton;

	public Texture[] balloonTextures;

	void Start() 
	{
		back = transform.FindChild("back").GetComponent<ClickableRingFeedBack>();
		again = transform.FindChild("again").GetComponent<ClickableRingFeedBack>();
		again.gotoSceneWhenClicked = sceneToResetOnAgainButton;
	}
	void Update()
	{
		if (Time.time > baloonReleaseTimer && baloons.Count < maxBaloons)
		{
			Transform go = ((GameObject)Instantiate(baloonPrefab)).transform;
			// Random.Range with ints excludes the upper bound, so indices 0 to 3 are drawn;
			// balloonTextures needs at least four entries.
			go.renderer.material.SetTexture("_MainTex",balloonTextures[Random.Range(0, 4)]);
			go.position = new Vector3(-50 + Random.value * 100, go.position.y, transform.position.z + 2);
			baloons.Add(go);
			baloonReleaseTimer = Time.time + 0.25f;
		}

		// The loop runs backwards, so removing a balloon does not shift the ones still to be
		// visited.
		for (int i = baloons.Count -1 ; i >= 0; i--)
		{
			Transform t = baloons[i];
			t.Translate(0,100 * Time.deltaTime,0);
			if (t.position.y > 130)
			{
				baloons.Remove(t);
				Destroy(t.gameObject);
			}
		}
		
		
	}
	
}
