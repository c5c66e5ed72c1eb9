/*
 * Adds vertical touch scrolling to the dialogue box. After the base layout each frame, the text is
 * dragged by the camera's touch speed and pulled back toward a band from y -83 to 83. Wrapping
 * breaks at spaces within each existing line.
 */
using System;
using System.Text;
using UnityEngine;

public class DynamicTextboxScrollable: DynamicTextBox
{
	
	MainCameraPick pick;
	
	public DynamicTextboxScrollable ()
	{
		
	}
	public void Start ()
	{
		
		// base.Start must run first, because it creates the text mesh and the frame pieces that
		// Update reads.
		base.Start();
		
		
		pick = Camera.mainCamera.GetComponent<MainCameraPick>();
		
		textMesh.renderer.material.color = Color.black;
	}
	
	
	public void Update ()
	{
		
		
		base.Update();
		float m =pick.TouchYSpeed * 1000;
		// When the whole frame fits inside the band, touch speed is ignored. Otherwise an edge
		// that sits inside the band pulls the text 20% of the gap per frame; for example, a top at
		// 73 moves it up 2.
		if(top.position.y < 83 && bottom.position.y > -83){
			m = 0;
		}else if(top.position.y < 83){
			textMesh.transform.Translate(0,(83 - top.position.y)*0.2f, 0);
		}else if(bottom.position.y > -83){
			textMesh.transform.Translate( 0,(-83 - bottom.position.y)*0.2f, 0);
		}
		textMesh.transform.position = new Vector3(textMesh.transform.position.x, textMesh.transform.position.y - (m), textMesh.transform.position.z);
		
	}
	
	public override string FormatString(string text, int maxLineChars){ 
		string[] vertPieces = text.Split('\n');
		Debug.Log(vertPieces.Length + " initally found");
		for(int i = 0; i <vertPieces.Length; i++){
			// Each piece gets its newline back, so the result ends with an extra '\n'.
			vertPieces[i] += "\n";
			Debug.Log(vertPieces[i]);
		}
		StringBuilder builder = new StringBuilder();
		foreach(string piece in vertPieces)
		{
			
			int counter =0;
			char[] letters = piece.ToCharArray();
			int spacelocLast = -1;
			int charCounter =0;
			bool inTag = false;
			counter = 0;
			for( ; counter < letters.Length; counter++){
				if(!inTag && letters[counter] == ' '){
					spacelocLast = counter;
				}
				
				if(letters[counter] == '<'){
					inTag = true;
				}if(letters[counter] == '>'){
					inTag = false;
				}
				// Past the limit, the loop rewinds to the last space outside a tag and turns it
				// into a break. With a limit of 3, "ab cd ef" becomes three lines.
				if(charCounter> maxLineChars && !inTag&& spacelocLast != -1){
					counter = spacelocLast;
					letters[counter] = '\n';
					charCounter = 0;
					spacelocLast = -1;
					Debug.Log("posreset");
				}
				
				
				if(!inTag){
					charCounter++;
				}
			}
			builder.Append(letters);
		}
		Debug.Log(builder.ToString());
		return builder.ToString();
		
	}
	
	
}
