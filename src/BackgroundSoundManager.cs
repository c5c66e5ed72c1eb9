/*
 * Keeps up to ten looping background audio objects in slots and slides them along the z axis each
 * frame. AddMusic shifts every entry back one slot, destroys the tenth, and spawns the new clip
 * 1000 units behind the camera in slot 0. Update brings slot 0 up to the camera's depth and moves
 * older slots on until they pass 1000 units beyond it, where they are destroyed.
 */
using UnityEngine;

public class BackgroundSoundManager : MonoBehaviour
{
	public GameObject BackgroundAudioNodePrefab;
	
	private GameObject[] nodes;
	private float cameraZpos;

	// Use this for initialization
	void Start () 
	{
		init();
	}
	
	/// <summary>
	/// Called from both Start and AddMusic, so the array and camera depth exist whichever runs
	/// first; later calls change nothing.
	/// </summary>
	public void init()
	{
		if (nodes == null)
		{
			cameraZpos = Camera.mainCamera.transform.position.z;
			nodes = new GameObject[10];
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if (nodes[0] != null)
		{
			if (nodes[0].transform.position.z < cameraZpos)
			{
				// At 250 units per second the newest node covers its 1000-unit approach in about
				// four seconds.
				nodes[0].transform.Translate(0.0f,0,250*Time.deltaTime);
			}
		}

		for (int i=1; i<10;i++)
		{
			if (nodes[i] != null)
			{
				if (nodes[i].transform.position.z < cameraZpos+1000)
				{
					nodes[i].transform.Translate(0.0f,0,250*Time.deltaTime);
				}
				else
				{
					Destroy(nodes[i]);
					nodes[i] = null;
				}
			}
		}

		
	}
	
	public void AddMusic(AudioClip clip)
	{
		init();
		
		if (nodes[9] != null)
		{
			Destroy(nodes[9]);
			nodes[9] = null;
		}
		
		for (int i=8; i>-1;i--)
		{
			nodes[i+1] = nodes[i]; // move all the nodes down a place 
		}
		
		
		
		AudioSource audio = ((GameObject)Instantiate(BackgroundAudioNodePrefab)).GetComponent<AudioSource>();
		
		
		
		audio.transform.position = new Vector3(0.0f,0.0f, cameraZpos-1000);
		
		audio.playOnAwake = true;
		audio.loop = true;
		
		audio.gameObject.name ="None";
		if (clip != null)
		{
			audio.gameObject.name = clip.name; 
			audio.clip = clip;
			audio.Play();
		}
		
		nodes[0] = audio.gameObject;
	}
}
