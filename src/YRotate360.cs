//
// YRotate360.cs
// Support script for objects who just need to rotate in the Y axis
// for 360 degrees. This is used on stuff like floating collectibles and stuff.
//

using UnityEngine;

/// <summary>
/// Spins the object about its y axis at a steady rate, whatever the frame rate.
/// </summary>
public class YRotate360 : MonoBehaviour {

	/// <summary>
	/// Degrees per second; 90 gives a quarter turn each second.
	/// </summary>
	public int DegreesPerSecond;
	//
	// Update function: called once per frame, as per Unity
	//
	private void Update () 
	{	
		// Turns the object DegreesPerSecond around the y axis every 1 second
		// This is normalized by deltaTime.
		transform.Rotate(0f, DegreesPerSecond * Time.deltaTime, 0f);
		
	} // end of Update
	
} // end of YRotate360 class
