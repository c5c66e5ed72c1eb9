/*
 * Plays soundClip once at start through an AudioSource added to this object.
 */
using UnityEngine;

public class Logo_Scene : MonoBehaviour {
	
	public AudioClip soundClip;
	
	AudioSource audioSource;
	
	// Use this for initialization
	public void Start () {
	
		audioSource = gameObject.AddComponent<AudioSource>();		
		audioSource.clip = soundClip;
		audioSource.Play();
		
		audioSource.transform.position = transform.position;
		audioSource.transform.parent=transform;
	}
	
	
}
