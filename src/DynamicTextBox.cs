using UnityEngine;

/// <summary>
/// The Dynamic Text Box
/// </summary>
public class DynamicTextBox : MonoBehaviour {
	/// <summary>
	/// Various Dialogue Option, Most notably the BOXCLICK is alittle different unlike it's other few options.
	/// </summary>
	public enum DialogueOptions{
		NONE,
		BOXCLICK,
		OK,
		YESNO
	}

	/// <summary>
	/// Position by enum
	/// </summary>
	public enum DialoguePositions{
		TOPLEFT,
		CENTER,
		CENTERBOTTOM,
		CENTERTOP,
		BOTTOMLEFT
	}

	/// <summary>
	/// The On off switch for having a screentint between the user and the dialogue.
	/// </summary>
	public bool fullScreenModal = false;
	/// <summary>
	/// The z clip font material. if this value is null will not use, is only enabled when you have a zclipping shader assigned to it.
	/// </summary>
	public Material ZClipFontMaterial;

	/// <summary>
	/// The initial text.
	/// </summary>
	public string initialText;

	/// <summary>
	/// The dialogue position.
	/// </summary>
	public DialoguePositions dialoguePosition = DialoguePositions.BOTTOMLEFT;
	
	/// <summary>
	/// The dialogue option.
	/// </summary>
	public DialogueOptions dialogueOption = DialogueOptions.OK;

	/// <summary>
	/// The button action sound, plays when you click the button or the box.
	/// </summary>
	public AudioClip buttonActionSound;
	/// <summary>
	/// The self closing.
	/// </summary>
	public bool selfClosing =false;

	/// <summary>
	/// The show timer fired.
	/// </summary>
	public bool showTimerFired;

	/// <summary>
	/// The display delay.
	/// </summary>
	public float displayDelay;

	/// <summary>
	/// The display sound.
	/// </summary>
	public AudioClip displaySound;


	/// <summary>
	/// The original position.
	/// </summary>
	Vector3 originalPosition;
	public Vector3 OriginalPosition {
		get {
			return originalPosition;
		}
		set {
			// Setting this moves the detached text mesh too, since Start unparents it and Update
			// positions the box from the text, not the other way round.
			GetTextMesh().transform.position = originalPosition = value;
		}
	}

	public string Text {
		get {
			// Reading Text always returns the wrapped form; the setter stores the raw string and
			// shows it wrapped.
			return this.FormatString (initialText, this.maxCharsOnLine);
		}
		set {
			this.textMesh = this.GetTextMesh();
			this.initialText  = value;
			this.textMesh.text = this.Text;
		}
	}

	
	/// <summary>
	/// Words are split on single spaces only; a run of two spaces yields an empty word that still
	/// adds one to the line count.
	/// </summary>
	public virtual string FormatString(string text, int maxLineChars){
		int lineStep = 0;
		string[] splice = text.Split(' ');
		string finalSplice = string.Empty;
		for(int i =0;i<splice.Length; i++){
			string word = splice[i].Trim();
			Debug.Log(word);
			bool inTag = false;
			int wordCharCount = 0;
			bool canMakeNewLine = false;
			
			
			
			// A newline counts only outside a tag, so a word carrying a line break inside <...>
			// does not force a break.
			foreach(char c in word.ToCharArray()){
				if(c == '<'){
					inTag = true;
				}
				if(c == '>'){
					inTag = false;
				}
				
				if(!inTag){
					if(c == '\n'){
						canMakeNewLine = true;
					}
				}
			}
			// The entity replacement happens after the tag scan, so a "&lt" in the text never
			// opens a tag for the scan above.
			word = word.Replace("&lt", "<");
			word = word.Replace("&gt", ">");
			// lineStep is checked before the word is added, so a line can run past maxLineChars by
			// up to one word; for example at 58 of 59 chars a 10-char word still goes on that
			// line.
			if(lineStep <= maxLineChars && !canMakeNewLine){
				
					finalSplice = finalSplice + word + " ";
					lineStep+=word.Length+1;
				
			}else{
				if(canMakeNewLine){
					
					// Strings are immutable and the result here is discarded, so the word keeps
					// its line break.
					word.Replace("\n", string.Empty);
					lineStep = word.Length+1;
					finalSplice = finalSplice + string.Empty + word+ "\n";
				}else{
					word.Replace("\n", string.Empty);
					lineStep = word.Length+1;
					finalSplice = finalSplice + "\n" + word+ " ";
				}
				
			}
			
			canMakeNewLine = false;
		}
		
		return  finalSplice;
	}
	/// <summary>
	/// Gets or sets the listener. a listener that receives data about what buttons was pushed and when.
	/// </summary>
	/// <value>The listener.</value>
	public DynamicTextboxListenerInterface Listener {
		get {
			return this.listener;
		}
		set {
			this.listener = value;
		}
	}
	protected TextMesh textMesh;
	/// <summary>
	/// Gets the text mesh.
	/// </summary>
	private TextMesh GetTextMesh(){
		// The text mesh is looked up once and cached; after Start unparents it, a fresh child
		// lookup would no longer find it.
		if (textMesh == null) {
			textMesh = GetComponentInChildren<TextMesh>();
		} 
		
		return textMesh;
	}

	/// <summary>
	/// The clipper.
	/// </summary>
	float clipper;

	/// <summary>
	/// The start timer.
	/// </summary>
	float startTimer;

	/// <summary>
	/// The middle.
	/// </summary>
	Transform middle;
	/// <summary>
	/// The top.
	/// </summary>
	protected Transform top;
	/// <summary>
	/// The top left.
	/// </summary>
	Transform topLeft;
	/// <summary>
	/// The top right.
	/// </summary>
	Transform topRight;
	/// <summary>
	/// The bottom left.
	/// </summary>
	Transform bottomLeft;
	/// <summary>
	/// The bottom right.
	/// </summary>
	Transform bottomRight;
	/// <summary>
	/// The left.
	/// </summary>
	Transform left;
	/// <summary>
	/// The right.
	/// </summary>
	Transform right;
	/// <summary>
	/// The bottom.
	/// </summary>
	protected Transform bottom;
	/// <summary>
	/// The screen locker. if the Full screen modal is true.
	/// </summary>
	GameObject screenLocker;
	/// <summary>
	/// The ok button.
	/// </summary>
	ClickableValue okButton;
	/// <summary>
	/// The cancel button.
	/// </summary>
	ClickableValue cancelButton;


	/// <summary>
	/// for some reason having the textmesh as a child of the dialog box causes some funky behavior so we just move it out to the parent.
	/// </summary>
	public void Start () {
		this.clipper = this.ClipperFor9Patch;


		this.textMesh = this.GetTextMesh();
		// The text mesh is detached before the box pieces are made, and OnDestroy has to destroy
		// it separately because it no longer goes with this object.
		textMesh.transform.parent = null;
		originalPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
		textMesh.transform.position = transform.position;
		textMesh.text = this.Text;
		// Nine separate quads from the same prefab form the nine-slice; each gets its own material
		// copy below so texture offsets do not clash.
		middle = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		top = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		topLeft = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		topRight = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		bottomLeft = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		bottomRight = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		left = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		right = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		bottom = ((GameObject)Instantiate(Plain_1x1x1_Prefab)).transform;
		

		if (fullScreenModal) {
			screenLocker = (GameObject)Instantiate(Plain_1x1x1_Prefab);
			screenLocker.renderer.enabled = false;
			screenLocker.transform.localScale = new Vector3(1, 1,1);
			// The locker's collider stays on for the whole dialogue to catch clicks, while its
			// renderer is kept off in Visible, so it blocks input without tinting.
			screenLocker.AddComponent<BoxCollider>().size = new Vector3(450, 400, 1);
			screenLocker.name = "SCREENLOCKER";
		}
		if (this.dialogueOption != DialogueOptions.NONE) {
			GameObject go = ((GameObject)Instantiate(Plain_1x1x1_Prefab));
			go.transform.localScale = this.buttonScale;
			go.AddComponent<ClickableValue>();
			// The collider is deep along z (30 units) so picks from the camera reach it at any
			// depth, as a trigger on a kinematic body so it is not pushed around.
			go.AddComponent<BoxCollider>().size = new Vector3(1, 1, 30);
			go.GetComponent<BoxCollider>().isTrigger = true;
			go.AddComponent<Rigidbody>().useGravity = false;
			go.GetComponent<Rigidbody>().isKinematic = true;
			
			go.renderer.material = new Material(anyAlphaTextureToCopyShader);
			go.renderer.material.color = new Color(0.5f,0.5f,0.5f,1f);
			go.renderer.material.SetTexture("_MainTex", okButtonSkinTex);
			// Half the corner size is added to the button height so the button row keeps clear of
			// the bottom edge; Update uses this height to grow the box.
			ButtonsAreaSize = new Vector3( go.renderer.bounds.size.x, go.renderer.bounds.size.y + this.clipper/2,go.renderer.bounds.size.z);
			okButton = go.GetComponent<ClickableValue>();

			if(this.dialogueOption == DialogueOptions.YESNO){
				// The cancel button is cloned from the finished OK button, so it shares its scale,
				// collider and body and only swaps the skin.
				go = ((GameObject)Instantiate(go));
				go.renderer.material.SetTexture("_MainTex", cancelButtonSkinTex);
				cancelButton = go.GetComponent<ClickableValue>();
			}
		}
		var scale = new Vector3 (this.clipper, this.clipper, 1);
		topLeft.transform.localScale = topRight.transform.localScale = bottomLeft.transform.localScale = bottomRight.transform.localScale =  scale;

		middle.name = "middle";
		topLeft.name = "topLeft";
		top.name = "top";
		bottom.name = "bottom";
		// This local hides the field: from here on clipper is a UV fraction (0 to 1), not the
		// world size of the corners.
		float clipper = this.TextureClipperFor9Patch;
		Material mat = new Material(anyAlphaTextureToCopyShader);
		mat.color = new Color(0.5f,0.5f,0.5f,1f);
		if(this.useTextureIndex < 0){
			mat.SetTexture("_MainTex", skinTexture);
		}else{
			mat.SetTexture("_MainTex", otherSkinTextures[this.useTextureIndex]);
		}
		// With clipper 0.06 the top strip samples u from 0.06 to 0.94 and v from 0.94 to 1.0, the
		// texture's top edge minus its corners.
		mat.SetTextureOffset("_MainTex", new Vector2(clipper, 1-clipper));
		mat.SetTextureScale("_MainTex", new Vector2(1-(clipper*2),clipper));
		top.renderer.material = mat;
		
		
		
		// Each piece copies the previous material and sets its own offset and scale, so order does
		// not matter as long as each sets both.
		mat = new Material(mat);
		mat.SetTextureOffset("_MainTex", new Vector2(clipper, 0));
		mat.SetTextureScale("_MainTex", new Vector2(1-(clipper*2),clipper));
		bottom.renderer.material = mat;
		
		
		mat = new Material(mat);
		mat.SetTextureOffset("_MainTex", new Vector2(0, clipper));
		mat.SetTextureScale("_MainTex", new Vector2(clipper,1-(clipper*2)));
		left.renderer.material = mat;
		
		mat = new Material(mat);
		mat.SetTextureOffset("_MainTex", new Vector2(1-clipper, clipper));
		mat.SetTextureScale("_MainTex", new Vector2(clipper,1-(clipper*2)));
		right.renderer.material = mat;
		
		mat = new Material(mat);
		mat.SetTextureOffset("_MainTex", new Vector2(1-clipper, 1-clipper));
		mat.SetTextureScale("_MainTex", new Vector2(clipper,clipper));
		topRight.renderer.material = mat;
		
		mat = new Material(mat);
		mat.SetTextureOffset("_MainTex", new Vector2(0, 1-clipper));
		mat.SetTextureScale("_MainTex", new Vector2(clipper,clipper));
		topLeft.renderer.material = mat;
		
		mat = new Material(mat);
		mat.SetTextureOffset("_MainTex", new Vector2(0, 0));
		mat.SetTextureScale("_MainTex", new Vector2(clipper,clipper));
		bottomLeft.renderer.material = mat;
		
		mat = new Material(mat);
		mat.SetTextureOffset("_MainTex", new Vector2(1-clipper, 0));
		mat.SetTextureScale("_MainTex", new Vector2(clipper,clipper));
		bottomRight.renderer.material = mat;
		
		mat = new Material(mat);
		mat.SetTextureOffset("_MainTex", new Vector2(clipper, clipper));
		mat.SetTextureScale("_MainTex", new Vector2(1-(clipper*2), 1-(clipper*2)));
		middle.renderer.material = mat;
		middle.gameObject.AddComponent<ClickableValue>();
		middle.gameObject.AddComponent<BoxCollider>().size = new Vector3(1, 1, 30);
		middle.gameObject.GetComponent<BoxCollider>().isTrigger = true;
		middle.gameObject.AddComponent<Rigidbody>().useGravity = false;
		middle.gameObject.GetComponent<Rigidbody>().isKinematic = true;
		
		if(ZClipTextDisableColor && this.ZClipFontMaterial != null){
			textMesh.renderer.material = this.ZClipFontMaterial;
		}
		
		startTimer = Time.time;
		// Everything starts hidden; Update shows it once displayDelay seconds have passed since
		// Start.
		Visible(false);
	}

	/// <summary>
	/// Visible the specified visible.
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void Visible(bool visible){
		// Each piece is wrapped on its own so a missing piece, such as no cancel button outside
		// YESNO, does not stop the rest.
		try{
			textMesh.renderer.enabled = visible;
		}catch{
			
		}
		try{
			middle.renderer.enabled = visible;
		}catch{
			
		}
		try{
			top.renderer.enabled = visible;
		}catch{
			
		}
		try{
			topLeft.renderer.enabled = visible;
		}catch{
			
		}
		
		try{
			topRight.renderer.enabled = visible;
		}catch{
			
		}
		try{
			bottomLeft.renderer.enabled = visible;
		}catch{
			
		}
		try{
			bottomRight.renderer.enabled = visible;
		}catch{
			
		}
		try{
			left.renderer.enabled = visible;
		}catch{
			
		}
		try{
			right.renderer.enabled = visible;
		}catch{
			
		}
		try{
			bottom.renderer.enabled = visible;
		}catch{
			
		}
		try{
			okButton.renderer.enabled = visible;
		}catch{
			
		}
		try{
			cancelButton.renderer.enabled = visible;
		}catch{
			
		}
		try{
			// The locker is always set to hidden whatever is passed in; only its collider follows
			// the visible flag.
			screenLocker.renderer.enabled = false;
		}catch{
			
		}


		try{
			textMesh.collider.enabled = visible;
		}catch{
			
		}
		try{
			middle.collider.enabled = visible;
		}catch{
			
		}
		try{
			top.collider.enabled = visible;
		}catch{
			
		}
		try{
			topLeft.collider.enabled = visible;
		}catch{
			
		}
		
		try{
			topRight.collider.enabled = visible;
		}catch{
			
		}
		try{
			bottomLeft.collider.enabled = visible;
		}catch{
			
		}
		try{
			bottomRight.collider.enabled = visible;
		}catch{
			
		}
		try{
			left.collider.enabled = visible;
		}catch{
			
		}
		try{
			right.collider.enabled = visible;
		}catch{
			
		}
		try{
			bottom.collider.enabled = visible;
		}catch{
			
		}
		try{
			okButton.collider.enabled = visible;
		}catch{
			
		}
		try{
			cancelButton.collider.enabled = visible;
		}catch{
			
		}
		try{
			screenLocker.collider.enabled = visible;
		}catch{
			
		}

	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	private void OnDestroy(){
		try{
			Destroy(textMesh.gameObject);
		}catch{
			
		}
		try{
			Destroy(middle.gameObject);
		}catch{
			
		}
		try{
			Destroy(top.gameObject);
		}catch{
			
		}
		try{
			Destroy(topLeft.gameObject);
		}catch{
			
		}
		
		try{
			Destroy(topRight.gameObject);
		}catch{
			
		}
		try{
			Destroy(bottomLeft.gameObject);
		}catch{
			
		}
		try{
			Destroy(bottomRight.gameObject);
		}catch{
			
		}
		try{
			Destroy(left.gameObject);
		}catch{
			
		}
		try{
			Destroy(right.gameObject);
		}catch{
			
		}
		try{
			Destroy(bottom.gameObject);
		}catch{
			
		}
		try{
			Destroy(okButton.gameObject);
		}catch{
			
		}
		try{
			Destroy(cancelButton.gameObject);
		}catch{
			
		}
		try{
			// Destroying this object from its own OnDestroy has no further effect; Destroy has to
			// go last in line so all pieces are removed first.
			Destroy(this.gameObject);
		}catch{
			
		}
		try{
			Destroy(screenLocker);
		}catch{
			
		}
	}


	/// <summary>
	/// The listener.
	/// </summary>
	private DynamicTextboxListenerInterface listener;

	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update () {
		// This fires only once per box; showTimerFired can be set beforehand to skip the delay and
		// sound.
		if (!showTimerFired && Time.time > startTimer + displayDelay) {
			showTimerFired = true;
			if(displaySound != null){
				AudioSource.PlayClipAtPoint(displaySound, Camera.main.transform.position);
			}
			Visible(true);
				
			Debug.Log("Showng Dialogue");
		}

		width = textMesh.renderer.bounds.size.x;
		// The box is at least two button widths wide so the buttons fit when the text is short.
		if(width < ButtonsAreaSize.x * 2){
			width = ButtonsAreaSize.x * 2;
		}
		
		height = textMesh.renderer.bounds.size.y+ButtonsAreaSize.y;
		if (dialoguePosition == DialoguePositions.CENTER) {
			// CENTER ignores originalPosition and centres around world origin; the text mesh's
			// top-left anchor is put at (-width/2, height/2).
			textMesh.transform.position = new Vector3(
					(-width/2), 
					height/2 , 
					textMesh.transform.position.z);

			transform.position = new Vector3(textMesh.transform.position.x,
					textMesh.transform.position.y- height,
					textMesh.transform.position.z + 1);
			Debug.Log ("CENTER");
				} else if (dialoguePosition == DialoguePositions.CENTERTOP) {
			textMesh.transform.position = new Vector3(
					(-width/2), 
					originalPosition.y , 
					textMesh.transform.position.z);
			transform.position = new Vector3(textMesh.transform.position.x,
					textMesh.transform.position.y- height,
					textMesh.transform.position.z + 1);
		
				} else if (dialoguePosition == DialoguePositions.CENTERBOTTOM) {
			textMesh.transform.position = new Vector3(
					(-width/2), 
					(originalPosition.y + height) , 
					textMesh.transform.position.z);

			transform.position = new Vector3(textMesh.transform.position.x,
					textMesh.transform.position.y- height,
					textMesh.transform.position.z +1);
			
				} else if (dialoguePosition == DialoguePositions.BOTTOMLEFT) {
			textMesh.transform.position = new Vector3(
					originalPosition.x,
					(originalPosition.y + height) , 
					textMesh.transform.position.z);

			transform.position = new Vector3(textMesh.transform.position.x,
					textMesh.transform.position.y- height,
					textMesh.transform.position.z +1);
		}
		
		// This repeats the branch result for all positions, so TOPLEFT, which has no branch, still
		// gets a box below its text.
		transform.position = new Vector3(textMesh.transform.position.x,
					textMesh.transform.position.y- height,
					textMesh.transform.position.z +1);

		clippedWidth = width - (clipper * 2);
		clippedHeight = height - (clipper * 2);
		float x = transform.position.x;
		float y = transform.position.y;
		float z = transform.position.z;

		// The middle covers the whole text area; edges sit outside it by clipper world units, so
		// the full box is width + 2*clipper wide.
		middle.transform.localScale = new Vector3(width , height , 1);
		top.transform.localScale = new Vector3 (width, clipper, 1);
		bottom.transform.localScale = new Vector3 (width, clipper, 1);
		left.transform.localScale = new Vector3 (clipper, height, 1);
		right.transform.localScale = new Vector3 (clipper, height, 1);


		middle.transform.position = new Vector3 (x, y, z);
		if(screenLocker != null)
			screenLocker.transform.position = new Vector3 (0, 0, middle.transform.position.z + 10);
		top.transform.position = new Vector3 (x, (y + height), z);
		bottom.transform.position = new Vector3 (x, (y - clipper), z);
		
		left.transform.position = new Vector3 ((x - clipper), y, z);
		right.transform.position = new Vector3 ((x + width), y, z);
		
		topLeft.transform.position = new Vector3 ((x - clipper), (y + height), z);
		topRight.transform.position = new Vector3 ((x + width), (y + height), z);

		bottomLeft.transform.position = new Vector3 ((x - clipper), (y - clipper), z);
		bottomRight.transform.position = new Vector3 ((x + width), (y - clipper), z);


		// BOXCLICK acts on every frame the middle is hit, so the sound and listener can fire
		// repeatedly unless selfClosing removes the box.
		isBoxHit = middle.GetComponent<ClickableValue>().isHit;
		if(this.dialogueOption == DialogueOptions.BOXCLICK ){
			if(isBoxHit){
				if(this.buttonActionSound != null){
					AudioSource.PlayClipAtPoint(this.buttonActionSound, Camera.main.transform.position);
				}
				if(listener != null){
					listener.OnMessageHit();
				}
				if(this.selfClosing){
					
					Destroy( this.gameObject);
				}
			}
		}
		
		if (okButton != null) {
			if(okButton.isHit){
				okButton.renderer.material.SetTexture("_MainTex", okButtonDownSkinTex);
			}
			// The button texture goes to the pressed skin on hit and back only on release, so it
			// shows as pressed while held.
			okButton.transform.position = new Vector3 ((x + width)-ButtonsAreaSize.x, (y), z-1);
			
			isHitOk = okButton.isReleased;
			if(isHitOk ){
				if(this.buttonActionSound != null){
					AudioSource.PlayClipAtPoint(this.buttonActionSound, Camera.main.transform.position);
				}
				okButton.renderer.material.SetTexture("_MainTex", okButtonSkinTex);
				if(listener != null){
					listener.OnOkHit();
				}
				if(this.selfClosing){
					
					Destroy( this.gameObject);
				}
			}
		}
		if (cancelButton != null) {
			if(cancelButton.isHit){
				cancelButton.renderer.material.SetTexture("_MainTex", cancelButtonDownSkinTex);
			}
			// Cancel sits at the left edge, OK at the right edge less its own width.
			cancelButton.transform.position = new Vector3 (x, (y), z-1);
			
			isHitCancel = cancelButton.isReleased;
			if(isHitCancel){
				if(this.buttonActionSound != null){
					AudioSource.PlayClipAtPoint(this.buttonActionSound, Camera.main.transform.position);
				}
				cancelButton.renderer.material.SetTexture("_MainTex", cancelButtonSkinTex);
				if(listener != null){
					listener.OnCancelHit();
				}
				if(this.selfClosing){
					
					Destroy( this.gameObject);
				}
			}
		}
		// Names are reassigned each frame, so renaming pieces in the scene at runtime does not
		// last.
		middle.name = "middle";
		topLeft.name = "topLeft";
		top.name = "top";
		bottom.name = "bottom";
		
	}
	/// <summary>
	/// The ZClip text disable color. sets the default color to none to allow the unique clipping properties to be processed
	/// </summary>
	public bool ZClipTextDisableColor = true;
	/// <summary>
	/// The clipper for9 patch. sets the size of  the clip
	/// </summary>
	public int ClipperFor9Patch = 10;
	/// <summary>
	/// The Texture clipper for9 patch.  how big the textures are clipped. 0.00 - 1.00
	/// </summary>
	public float TextureClipperFor9Patch = 0.06f;
	/// <summary>
	/// if > -1 will use a texture out of OtherSkinTextures. older support
	/// </summary>
	public int useTextureIndex = -1;
	/// <summary>
	/// The width.
	/// </summary>
	float width = 100, height = 100;

	/// <summary>
	/// The clipped width.
	/// </summary>
	protected float clippedWidth, clippedHeight;
	
	/// <summary>
	/// The max chars on line.
	/// </summary>
	public int maxCharsOnLine = 59;
	/// <summary>
	/// The button scale.
	/// </summary>
	public Vector3 buttonScale = new Vector3(40,20, 1);
	/// <summary>
	/// The buttons area size.
	/// </summary>
    Vector3 ButtonsAreaSize = new Vector2(0, 0);
	/// <summary>
	/// The is hit ok.
	/// </summary>
	public bool isHitOk, isHitCancel;
	/// <summary>
	/// The is box hit.
	/// </summary>
	public bool isBoxHit;
	/// <summary>
	/// The 9patch plain Prefab
	/// </summary>
	public GameObject Plain_1x1x1_Prefab;
	/// <summary>
	/// The main Skin Texture
	/// </summary>
	public Texture skinTexture;
	/// <summary>
	/// The extra skin textures. if you have more than one 9patch, having it load in as a tiled version will be great!
	/// </summary>
	public Texture[] otherSkinTextures;
	/// <summary>
	/// The ok button skin tex.
	/// </summary>
	public Texture okButtonSkinTex,okButtonDownSkinTex, cancelButtonSkinTex, cancelButtonDownSkinTex;
	
	/// <summary>
	/// The shader for copying alpha textures
	/// </summary>
	public Material anyAlphaTextureToCopyShader;
}
