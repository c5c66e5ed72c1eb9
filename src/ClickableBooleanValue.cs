/*
 * A clickable toggle that flips IsOn on each hit and shows the matching material and text.
 */
using UnityEngine;

public class ClickableBooleanValue : ClickableValue  {
	
	public Material onMaterial;
	public Material offMaterial;
	
	public bool IsOn;
	private bool oldIsOn;
	
	public string OnText =" ";
	public string OffText =" ";
	
	// Use this for initialization
	public void Start()
	{
		base.Start();
		
		oldIsOn = !IsOn;
	}
	
	// Update is called once per frame
	public void Update () {
		
		base.Update();
		
		oldIsOn = IsOn;
		// Appearance is applied before the toggle below, so a hit shows the new state one frame
		// later.
		if (IsOn) 
		{
			 renderer.material = onMaterial; 
			initialText =OnText;
		}
		else 
		{
			 renderer.material = offMaterial;
			initialText =OffText;
		}
			
		
		if (isHit && !Disabled ) { IsOn = !IsOn; 
		}
		
		
		
	}
}
