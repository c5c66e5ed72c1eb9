/*
 * Fills a child named blacking upward as a countdown: StartTimer sets the deadline, and Update
 * scales the child's y from zero toward the height it had in Start, plays a tick every two seconds
 * and sets TimesUp after the deadline. Uses scaled Time.time; ItemValue and RegisterCorrect
 * forward to the sibling ValueBase.
 */
using UnityEngine;

public class TimerPole : MonoBehaviour 
{
	
	public float time = 120.0f;
	
	public float settime;
	
	float secsAtStart;
	
	float ticktockTimer;
	
	Transform blacker;
	
	float blackerscaleY;
	
	bool timesUp = false;
	
	bool timerstarted;
	
	public AudioClip tickSound;
	
	// Use this for initialization
	void Start () 
	{
		foreach(Transform child in transform)
		{
			if(child.name.Equals("blacking"))
			{
				blacker = child;
			}
		}
		
		blackerscaleY = blacker.transform.localScale.y;
		
		blacker.transform.localScale = new Vector3(blacker.localScale.x, 0.01f, 0.1f);
	}
	
	public void StartTimer()
	{
		foreach(Transform child in transform)
		{
			if(child.name.Equals("blacking"))
			{
				blacker = child;
			}
		}
		
		blacker.transform.localScale = new Vector3(blacker.localScale.x, 0.0f, 0.1f);
			
		
		// The deadline is twice time, so the default 120 gives 240 seconds, and secsAtStart holds
		// that span.
		settime = Time.time + time * 2.0f;
		
		secsAtStart = settime - Time.time;
		
		timesUp = false;
		
		timerstarted = true;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if(!timerstarted)
		{
			return;
		}
		
		float timeRemaining = settime - Time.time;
		
		// Halfway through, remaining over span is 0.5 and fill is half the original y scale.
		float fill = blackerscaleY - (timeRemaining/secsAtStart) * blackerscaleY;
		
		blacker.transform.localScale = new Vector3(blacker.localScale.x, 
		                                           fill, 
		                                           0.1f);
		
		// ticktockTimer starts at 0, so the first tick plays on the first frame after StartTimer.
		if(Time.time > ticktockTimer)
		{
			ticktockTimer = Time.time + 2.0f;
			if(tickSound != null)
			{
				AudioSource.PlayClipAtPoint(tickSound, Camera.main.transform.position);
			}
		}
		
		
		if(Time.time > settime)
		{
			timesUp = true;
		}
	}
	
	public bool TimesUp
	{
		get
		{
			return timesUp;
		}
	}
	
	public int ItemValue
	{
		get
		{
			return GetComponent<ValueBase>().ItemValue;
		}
		set
		{
			GetComponent<ValueBase>().ItemValue = value;
		}
	}
	
	public void RegisterCorrect()
	{
		GetComponent<ValueBase>().ItemValue ++;
	}
}
