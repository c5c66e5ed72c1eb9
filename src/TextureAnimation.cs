/*
 * Steps through a horizontal run of sprite-sheet cells on this renderer's material using real
 * time, so it keeps going when the game's time scale changes. Update rebuilds the scale and offset
 * from currentFrame each frame, then DoFrameControls advances it. A looping animation waits a
 * random gap between sequenceGapMin and sequenceGapMax before each pass; in this class a
 * non-looping one starts only through Play and stops after repeats passes.
 */
using UnityEngine;

public class TextureAnimation : MonoBehaviour 
{
	public int frames = 6;
	
	public int textureSizeX = 1024;
	public int textureSizeY = 1024;
	
	public int celSizeX = 64;
	public int celSizeY = 64;
	
	public int StartX = 0;
	public int StartY = 0;
	
	public int StartFrame = 0;
	
	public float frameDelay = 0.20f;
	
	public bool loop = true;
	
	public bool returnToStartOnStop;
	
	public int repeats = 1;
	
	public float sequenceGapMin = 0.0f;
	public float sequenceGapMax = 0.0f;
	
	Vector2 uvScale;
	
	Vector2 uvPosition;
	
	public int currentFrame;
	protected float timer;
	protected float gaptimer;
	protected float gapDelay;
	protected bool isPlaying;
	protected int repeat;
	
	// Use this for initialization
	void Start () 
	{
		gaptimer = timer = Time.realtimeSinceStartup;
		
		// Clamping keeps the random gap from falling below sequenceGapMin.
		if(sequenceGapMax < sequenceGapMin)
		{
			sequenceGapMax = sequenceGapMin;
		}
		
		gapDelay = sequenceGapMin + (Random.value * (sequenceGapMax - sequenceGapMin));
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		uvScale = new Vector2((float)celSizeX/(float)textureSizeX, (float)celSizeY/(float)textureSizeY);
		renderer.material.SetTextureScale("_MainTex", uvScale);
		
		
		// With 64-pixel cells on a 1024 sheet and StartX 0, frame 3 sits at x = 3 × 0.0625 =
		// 0.1875; y counts StartY from the top, (1024 - 64) / 1024 = 0.9375.
		float textPosX = (float)StartX/(float)textureSizeX + (uvScale.x * currentFrame);
		float textPosY = (float)(textureSizeY - (StartY + celSizeY))/(float)textureSizeY;
		
		uvPosition = new Vector2(textPosX,
		                         textPosY);
		renderer.material.SetTextureOffset("_MainTex", uvPosition);
		
		DoFrameControls();
		
		// repeat stays at repeats afterwards, so Stop runs every frame and pins the end frame
		// until Play resets repeat.
		if(!loop && repeat == repeats)
		{
			Stop();
		}
	}
	
	public virtual void DoFrameControls()
	{
		if(isPlaying)
		{
			if(Time.realtimeSinceStartup > timer + frameDelay)
			{
				currentFrame ++;
				timer = Time.realtimeSinceStartup;
			}
		}
		if(loop)
		{
			if(!isPlaying)
			{
				if(Time.realtimeSinceStartup > gaptimer + gapDelay)
				{
					isPlaying = true;
					
					gapDelay = sequenceGapMin + (Random.value * (sequenceGapMax - sequenceGapMin));
					
					gaptimer = Time.realtimeSinceStartup;
				}
			}
		}
		
		// Wrapping counts one repeat and restarts the gap timer; a loop waits out its gap again.
		if(currentFrame >= frames)
		{
			currentFrame = 0;
			if(loop) isPlaying = false;
			gaptimer = Time.realtimeSinceStartup;
			repeat ++;
		}
	}
	
	public void Stop()
	{
		if(returnToStartOnStop)
		{
			currentFrame = 0;
		}
		else
		{
			currentFrame = frames - 1;
		}
		isPlaying = false;
	}
	
	public void Play()
	{
		if(isPlaying)
		{
			return;
		}
		repeat = 0;
		currentFrame = 0;
		isPlaying = true;
	}
}
