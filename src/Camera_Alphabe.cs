/*
 * Drives a three-pad carousel for browsing the alphabet. Start builds left, middle and right pads
 * one pad width apart and parents the side pads to the middle, so moving the middle moves all
 * three. While a touch is down and nothing is committed, the middle pad follows horizontal touch
 * speed. Past half a pad width it commits to sliding left or right; otherwise it eases back to the
 * start. When it reaches a side point, the letter index steps, the pad snaps back, and all three
 * pads are refilled with wrapped neighbouring letters.
 */
using UnityEngine;


public class Camera_Alphabe : Camera_Base 
{
	
	public GameObject scrollerPrefab;
	public Vector3 startpoint;
	public Vector3 leftpoint;
	public Vector3 rightpoint;
	int scrollstate;
	float padWidth;
	int currentletterIndex; 
	public Alphabe_ScrolPad[] pads = new Alphabe_ScrolPad[3];


	public void Start()
	{
		base.Start();	
		CreatePads();
	}
	public void Update()
	{
		base.Update();
		
		Alphabe_ScrolPad mid_Pad = pads[1];
		
		// An arrival counts once the pad is within a unit of the target; the Lerp alone never
		// lands exactly.
		if (Mathf.Abs(mid_Pad.transform.position.x - leftpoint.x) < 1)
		{
			// Sliding left brings the right pad into the centre, so the next letter becomes
			// current.
			currentletterIndex++;
			ResetPadPosition();
		}
		if (Mathf.Abs(mid_Pad.transform.position.x - rightpoint.x) < 1)
		{
			currentletterIndex--;
			ResetPadPosition();
		}
		
		if (touchDown && scrollstate == 0)
		{
			// Each frame the pad shifts by -2000 times TouchXSpeed; a speed of 0.001 moves it 2
			// units left.
			mid_Pad.transform.position = new Vector3(mid_Pad.transform.position.x - (TouchXSpeed*2000), mid_Pad.transform.position.y, mid_Pad.transform.position.z);
		
			// For example, with padWidth 40 and start x 0, dragging below -20 commits to the left
			// and above 20 commits to the right.
			if (mid_Pad.transform.position.x < startpoint.x - padWidth/2)
			{
				scrollstate = 1;
			}
			else if (mid_Pad.transform.position.x > startpoint.x + padWidth/2)
			{
				scrollstate = 2;
			}
			else
			{
				scrollstate = 0;
			}
		}
		else if (scrollstate == 1)
		{
			// Each frame covers about 10 * deltaTime of the remaining gap, roughly a sixth at 60
			// fps. The pad only approaches the target, hence the one-unit arrival test above.
			mid_Pad.transform.position = Vector3.Lerp(mid_Pad.transform.position,leftpoint,10*Time.deltaTime);
		}
		else if (scrollstate == 2)
		{
			mid_Pad.transform.position = Vector3.Lerp(mid_Pad.transform.position,rightpoint,10*Time.deltaTime);
		}
		else
		{
			mid_Pad.transform.position = Vector3.Lerp(mid_Pad.transform.position,startpoint,10*Time.deltaTime);
		}
		
		
	}
	
	void ResetPadPosition()
	{
		pads[1].transform.position = startpoint;
		scrollstate = 0;
		UpdatePads();
	
	}
	
	void CreatePads()
	{
		pads[0] = ((GameObject)Instantiate(scrollerPrefab)).GetComponent<Alphabe_ScrolPad>();
		pads[1] = ((GameObject)Instantiate(scrollerPrefab)).GetComponent<Alphabe_ScrolPad>();
		pads[2] = ((GameObject)Instantiate(scrollerPrefab)).GetComponent<Alphabe_ScrolPad>();
		
		// The pad width comes from the middle pad's renderer bounds, so spacing follows the
		// prefab's rendered size.
		padWidth = pads[1].renderer.bounds.size.x;
		
		pads[0].transform.Translate(-padWidth,0,0);	
		pads[2].transform.Translate(padWidth,0,0);	
		
		startpoint = pads[1].transform.position;
		leftpoint = pads[0].transform.position;
		rightpoint = pads[2].transform.position;
		
		// Parenting happens after the three world positions are captured, so the side pads then
		// move with the middle pad.
		pads[0].transform.parent = pads[1].transform;
		pads[2].transform.parent = pads[1].transform;
			
		UpdatePads();
		
	}
	
	/// <summary>
	/// The index wraps: with 31 letters, -1 becomes 30 and 31 becomes 0. The side pads also wrap,
	/// so index 0 shows the last letter on its left.
	/// </summary>
	void UpdatePads()
	{
		if (currentletterIndex < 0)
		{
			currentletterIndex = CharTool.Letters.Length - 1;
		}
		if (currentletterIndex > CharTool.Letters.Length - 1)
		{
			currentletterIndex = 0;
		}
		
		
		pads[1].letterToDisplay = CharTool.Letters[currentletterIndex];
		pads[1].name = CharTool.Words[currentletterIndex];
		
		
		if (currentletterIndex == 0)
		{
			pads[0].letterToDisplay = CharTool.Letters[CharTool.Letters.Length - 1];
			pads[0].name = CharTool.Words[CharTool.Letters.Length - 1];
		}
		else
		{
			pads[0].letterToDisplay = CharTool.Letters[currentletterIndex - 1];
			pads[0].name = CharTool.Words[currentletterIndex - 1];
		}
		if (currentletterIndex == CharTool.Letters.Length - 1)
		{
			pads[2].letterToDisplay = CharTool.Letters[0];
			pads[2].name = CharTool.Words[0];
		}
		else
		{
			pads[2].letterToDisplay = CharTool.Letters[currentletterIndex + 1];
			pads[2].name = CharTool.Words[currentletterIndex + 1];
		}
		
		pads[0].UpdateAppearances();
		pads[2].UpdateAppearances();
		pads[1].UpdateAppearances();
		
	}
}
