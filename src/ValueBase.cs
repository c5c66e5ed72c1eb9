using UnityEngine;

/*
 *  ValueBase.cs
 *  Reads command_in from a Coordinator, and does something.
 *	also sets up a display with the right color and mesh
 *	manages updates of identify countdowns. 
 */

// SpecialValueCodes -- only used if the itemvalue is less 
// than the INVALIDVALUE (-50,000)
public enum SpecialValueCodes
{	INVALIDVALUE = -50000 // Not used (see ValueBase.cs).     
	,PLUS 				// 1 + 1 = 2
	,MINUS 				// 1 - 1 = 
	,EQUALS 			// = 2
	,X_VAR				//  x = 8
	,Y_VAR				// y = 9 
	,Z_VAR				// z = 9
	,QUESTION			// ? = 2
};

/// <summary>
/// Holds an int value that is either a plain number or, from -50000 to -49993, a code shown as a
/// symbol, and shows it as text above the object.
/// </summary>
public class ValueBase : MonoBehaviour {
	
					// This is the main cell value if it's a cell
	public int itemvalue;
			
			
	public int categoryID; // For pie chart
	public int colliderChannel; // What to post to at collision time.
	
	// If set to something other than null, it is applied to the renderer at start time.
	public Material OptionalMaterial = null;
	
	// This optional game object should have a TextMesh in it.
	public GameObject OptionalTextPrefab = null;

	// Protected because this can still be set by derived class
	// And displayed on cell
	protected float timeSinceCreation; // for fading objects
	
	// All objects have a small valueDisplay which is used to show a valid
	// or invalid score.
	protected TextMesh valueDisplay = null;
	
	// Changing these while running changes how the display is rendered.
	// parentsName is assigned the parent's name on every update.
	public Color textColor = new Color(0f,0f,0f,1f);
	public Vector3 textOffset = new Vector3(0f,0f,0f);
	public Vector3 textScale = new Vector3(10f,10f,10f);
	protected string parentsName = null;
	public string initialText=" ";
	public string textOverride = string.Empty;  // used for custom displaying the value
												// Question marks, equal, etc.
		
	// Property wrapping the value display.
	public TextMesh ValueDisplay
	{	
		// Getter
		get { return valueDisplay; }
		
		// Setter
		set { valueDisplay = value; }
	}
	
	// Property wrapping the creation time.
	public float TimeSinceCreation
	{	
		// Getter
		get { return timeSinceCreation; }
		
		// Setter
		set { timeSinceCreation = value; }
	}
	
	public void RemoveValueDisplay()
	{	OptionalTextPrefab = null;
		
		// Also, destroy current display, because
		// we're apparently done with it.
		if(valueDisplay != null)
		{
			Destroy(valueDisplay.transform.gameObject);
			
		} // end of if there was a display to destroy
		
		this.valueDisplay = null;
		
	} // end of RemoveValueDisplay()
	
	// Public property that hides the itemvalue member variable.
	// When you set this value, it checks if the value
	// is locked (meaning, the value has been solved for
	// with the SolveScript, and therefore 
	// isn't allowable to be changed). Setting while locked will result
	//  in the value not changing. 
	// Getting values returns the itemvalue regardless of lock value.
	public int ItemValue {
		
		
		get {		
			
			return itemvalue;
		}
		set {
			// Writes while locked are dropped silently; writing the public itemvalue field
			// directly skips the lock.
			if (!lockValue) {
				
				itemvalue = value;
			}
		}	
	}
	
	// Start () function. 
	// In this function, we check for optionals and 
	// set up values appropriately.
	// This is a Unity callback that happens before the 
	//	first Update call.
   public void Start () 
	{
		// If there was an optional text prefab, we instantiate it here.
		if(OptionalTextPrefab!=null)
		{
			// Create the valueDisplay.
			valueDisplay = ((GameObject)Instantiate(OptionalTextPrefab)).
					GetComponent<TextMesh>();
			valueDisplay.transform.parent = transform;
			valueDisplay.transform.position = transform.position;
			
			// textScale is in hundredths, so the default of 10 gives a local scale of 0.1.
			valueDisplay.transform.localScale = new Vector3(textScale.x/100,textScale.y/100,textScale.z/100);
		} // end of if there was an optianl text mesh
		
		// If there was an optional Material passed in, apply it here.
		if(OptionalMaterial!=null)
		{	
			// Reading renderer.material gives this object its own material copy, so other objects
			// sharing the material are unaffected.
			renderer.material = OptionalMaterial;
		} // end of if there was an optional material in the setup
		
		// Record time of creation.
		this.timeSinceCreation= Time.time;
		
	
	} // end of Start function
	
	// Update function: 
	// Is called once per frame. Does timed identify 
	// and general updating purposes.
	public void Update()
	{	
		// Get the current parent. We do it this way because not
		// all regions, cells, etc. have parents at the start()
		// callback purpose.
		if(transform.parent != null) {
			// With no parent the last known name is kept.
			parentsName = transform.parent.name;
		}
		
		// This is the default display behavior.
		DoValueDisplay();
		
		// The identify stuff is on an increasing time sequence, and simply
		// scales a cell by 120% three times. Sort of common way to indicate
		// action in video games and whatnot, so I implemented it here.
		if(identify>0)
		{
			
			// The first time through, we record the current size
			// of the cell in case we want to re-size it back.
			if(identify ==1){
				// Captured on the first frame, before any enlarging, so later counts can restore
				// it.
				oldIdentifyScale=transform.localScale;
			}
			
			// Count up one step every 0.2 seconds.
			if(Time.time>identifyTimer) 
			{
				// One step every 0.2 seconds; counts 2 to 7 take about 1.2 seconds in all.
				identifyTimer = Time.time + 0.2f;
				identify++;	
			}
			
			// On counts 2, 4 and 6, make the scale bigger, then re-set it to the old.
			if(identify==2||identify==4||identify==6)
			{
				// Only x and y grow; a scale of (1,1,1) becomes (1.2,1.2,1).
				transform.localScale = new Vector3(oldIdentifyScale.x*1.2f,
					oldIdentifyScale.y*1.2f,oldIdentifyScale.z);
			}else{
				transform.localScale = oldIdentifyScale;
			}
			
			// Reset counter when you've maxed out times identify was called.
			if(identify > 6) {
				// Count 7 has already restored the saved scale above, so the object ends at its
				// normal size.
				identify=0;
			} // end of if identify counter has expired
			
		}// end of if identify is in progress
		
	} // end of update()
	
	// This function takes care of changing the text, color and position of the
	// valueDisplay game object in Unity.
	protected void DoValueDisplay()
	{		
		if(valueDisplay!=null)
		{	
			
			// The color is set every time because in the editor, when you change the 
			// value, we can't call this function, but this one should auto the update
			// if something get's changed. 
			valueDisplay.renderer.material.color = textColor;

			// Reset before Translate so the offset does not build up frame after frame; Translate
			// moves along the display's own axes.
			valueDisplay.transform.position = transform.position;
			valueDisplay.transform.Translate(textOffset);
			
			// An override wins over everything, including the special-code symbols below.
			if(textOverride.Length>0)
			{
				
				valueDisplay.text = textOverride;
				
				return;
			}else
			{
				// initialText starts as a single space, so the number shows only once initialText
				// is set to empty.
				if(initialText.Length>0)
				{
					valueDisplay.text = initialText;
				}
				else
				{
					valueDisplay.text = ItemValue.ToString();
				} 
			}
			
			// If it's invalid - but how do we tell a diff from MAXINT and other numbers?
			if(ItemValue < -99999)
			{	
				valueDisplay.text = "???"; 
			}
			
			// Switch based off of special value codes.
			switch((SpecialValueCodes)ItemValue)
			{	case SpecialValueCodes.INVALIDVALUE:
					valueDisplay.text = " ";
					break;
			
				case SpecialValueCodes.PLUS:
					valueDisplay.text = "+";
					break;
			
				case SpecialValueCodes.MINUS:
					valueDisplay.text = "-";
					break;
			
				case SpecialValueCodes.EQUALS:
					valueDisplay.text = "=";
					break;
			
				case SpecialValueCodes.X_VAR:
					valueDisplay.text = "x";
					break;
			
				case SpecialValueCodes.Y_VAR:
					valueDisplay.text = "y";
					break;
			
				case SpecialValueCodes.Z_VAR:
					valueDisplay.text = "z";
					break;
			
				case SpecialValueCodes.QUESTION:
					valueDisplay.text = "?";
					break;
					
				default:
					
					break;
			
			} // end of switch()
			
		} // end of if valueDisplay is not null
		
	} // end of DoValueDisplay();
	
	// Lock the value to prevent changes. Useful for the constants
	// in the proof (like = and - and x and 1 and 2).
	public bool LockValue
	{
		set{
			
			this.lockValue=value;
		} // end of set
		
		get{ return lockValue; }
		
	} // end of LockValue
	
	public void Identify()
	{
		// Restarts the pulse from count 1 at the size saved before it; the step timer is left as it
		// was.
		if(identify>1) transform.localScale = oldIdentifyScale;
		identify = 1;
	}
	
	// Identify variables so 
	// ValueBase can count to update identifying values.
	private int identify;
	
	// Identify timer is used to count until it's time to do the next identify step, if
	// needed.
	private float identifyTimer;
	
	// Used with identify to store the previous scale, which is then reverted to after the
	// indentify process.
	private Vector3 oldIdentifyScale;
	
	// Optional sound to play upon colliding with the soldier.
	public AudioClip actionSound;
	
	//Bool to ensure that the value of a value block is not changed.
	private bool lockValue;
	
	// This is a readonly property.
	public string ParentsName 
	{	get
		{	return parentsName;
			
		} // end of get block for ParentsName
	} // end of ParentsName property
						
} // end of ValueBase class
