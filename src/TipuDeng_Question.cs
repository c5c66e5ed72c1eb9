/*
 * Runs a four-choice letter quiz as a state machine that Update steps through. Start seeds the
 * random generator, binds the four corner buttons and builds a shuffled question list from
 * CharTool.game1Q. Each question puts the correct letter on a random button and distinct wrong
 * letters on the others. The board turns in, plays the letter prompt and waits for the correct
 * tap. It then turns out, waits for that tap's sound, plays a success effect and turns in the next
 * question. After the last question it hides the back button, spawns balloons and idles.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class TipuDeng_Question : MonoBehaviour 
{
	
	
	enum STATES
	{
		AWAITANSWER,
		AUDIOBUFFER,
		ROTATINGIN,
		ROTATINGOUT,
		MAKENEWQUESTION,
		BALOONS,
		WAITEXIT
	}
	
	STATES rotateState;
	
	/// <summary>
	/// angle is the board's y rotation in degrees: 0 faces the player, -90 is turned out, and 90 is
	/// where a new question starts turning in.
	/// </summary>
	float angle, audioBufferTimer;
	

	

	int currentQuestion;
	ClickableRingFeedBack[] letterButtons = new ClickableRingFeedBack[4];
	List<string[]> questions = new List<string[]>();
	
	public GameObject baloonsPrefab;
	

	bool isVisible;
	AudioClip nextQuestionSoundtoPlay; 
	bool isFirstQuestion;
	

	void Start()
	{
		rotateState = STATES.MAKENEWQUESTION;
		
		
		// The seed ranges from 0 to 3599, so games started at the same minute and second of any
		// hour get the same shuffle.
		Random.seed = DateTime.Now.Minute * 60 + DateTime.Now.Second;
		// The array order TL, TR, BR, BL is the order in which GetNextQuestion picks the correct
		// button by index.
		letterButtons[0] = transform.FindChild("TL").GetComponent<ClickableRingFeedBack>();
		letterButtons[1] = transform.FindChild("TR").GetComponent<ClickableRingFeedBack>();
		letterButtons[2] =  transform.FindChild("BR").GetComponent<ClickableRingFeedBack>();
		letterButtons[3] =  transform.FindChild("BL").GetComponent<ClickableRingFeedBack>();
		
		isFirstQuestion = true;
		
		MakeQuestions();
	}
	
	void MakeQuestions()
	{	
		
		// Each group of four entries becomes one question.
		for (int i = 0; i < CharTool.game1Q.Length; i+=4)
		{
			string[] q = new string[4];
			q[0] = CharTool.game1Q[i];
			q[1] = CharTool.game1Q[i+1];
			q[2] = CharTool.game1Q[i+2];
			q[3] = CharTool.game1Q[i+3];
			
			questions.Add(q);
						
		}
		
		// The 100 random swaps shuffle the order; a swap whose two indices are equal changes
		// nothing.
		for (int i = 0; i < 100; i++)
		{
			int idx1 = Random.Range(0, questions.Count);
			int idx2 = Random.Range(0, questions.Count);
			
			string[] temp = questions[idx1];
			questions[idx1] = questions[idx2];
			questions[idx2] = temp;
		}
			
		
	}
	
	void Update()
	{
		switch (rotateState)
		{
		case STATES.AWAITANSWER:
			AwaitAnswer();
			break;
		
		case STATES.AUDIOBUFFER:
			// The delay lets the tapped button's sound finish before the success effect plays.
			if (Time.time > audioBufferTimer)
			{
				AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("audio/effects/success"), Camera.main.transform.position);								
				rotateState = STATES.ROTATINGIN;
			}
			break;
		case STATES.ROTATINGIN:
			// At 80 degrees per second, turning in from 90 takes about 1.1 seconds; the angle is
			// clamped to exactly 0 on arrival.
			if (angle > 0f)
				angle -= 80 * Time.deltaTime;
			if (angle <= 0f)
			{
				angle = 0;
				
				rotateState = STATES.AWAITANSWER;
				
				AudioSource.PlayClipAtPoint(nextQuestionSoundtoPlay, Camera.main.transform.position);
				
			}
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle, transform.eulerAngles.z);
			
			break;
			
		case STATES.ROTATINGOUT:
			// Turning out continues past 0 toward -90, and GetNextQuestion then restarts from 90,
			// so each new board enters from the other side.
			if (angle > -90f)
				angle -= 80 * Time.deltaTime;
			if (angle <= -90f)
			{
				angle = -90;
				
				rotateState = STATES.MAKENEWQUESTION;
			}
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle, transform.eulerAngles.z);
			break;
			
		case STATES.MAKENEWQUESTION:
			if (currentQuestion < questions.Count)
				GetNextQuestion();
			else
				rotateState = STATES.BALOONS;
			break;
			
		case STATES.BALOONS:
			
			// The scene must contain an object named ButtonBack with a renderer.
			GameObject back = GameObject.Find("ButtonBack");
			back.renderer.enabled = false;
			
			Debug.Log("complete");
			
			Balloons b  = ((GameObject)Instantiate(baloonsPrefab)).GetComponent<Balloons>();
			b.sceneToResetOnAgainButton = "TipuDeng";
			// Moving to WAITEXIT makes the balloons spawn only once.
			rotateState = STATES.WAITEXIT;
			
			
			
			
			break;
			
		case STATES.WAITEXIT:
			
			break;
			
		}
	}
	
	/// <summary>
	/// Only a confirmed tap on the button marked categoryID 1 advances the game; wrong buttons only
	/// play their own sounds.
	/// </summary>
	void AwaitAnswer()
	{
		foreach(ClickableRingFeedBack l in letterButtons)
		{
			
			if (l.isHitNoSwipe && l.categoryID == 1)
			{
				rotateState = STATES.ROTATINGOUT;
				audioBufferTimer = Time.time + l.actionSound.length;
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Draws random entries from the current question until one is not in the list, so it returns
	/// only if such an entry exists.
	/// </summary>
	string GetRandomExcept(List<string> anythingButThese)
	{
		bool gotLetter = false;
		string letter = String.Empty;
		
		while (!gotLetter)
		{
			letter = questions[currentQuestion][Random.Range(0, questions[currentQuestion].Length)];

			bool keyisOK = true;
			foreach(string g in anythingButThese)
			{
				if (letter == g)
					keyisOK = false;
			}
			
			if (keyisOK)
				gotLetter = true;
		}
		
		return letter;
	}
	
	void GetNextQuestion()
	{
		
		List<string> extractedKeys = new List<string>();
		
		
		// The first entry of each question is the correct letter; the other three buttons get its
		// remaining entries in random order.
		string right = questions[currentQuestion][0];
		int correctButtonIndex = Random.Range(0, 4);
		extractedKeys.Add(right);
		
		
		int counter = 0;				

		
				
		foreach(ClickableRingFeedBack l in letterButtons)
		{
			if (counter == correctButtonIndex)
			{								
				l.textOverride = CharTool.GetUnicodeChar(right).ToUpper();
				l.categoryID = 1;
				
				// With ints, Range(1, 8) yields 1 to 7.
				int randomCorrectSound = Random.Range(1, 8);
				if (randomCorrectSound > 7 || randomCorrectSound < 1)
				{
					throw new Exception("sound not found " + randomCorrectSound);
				}
				else
					l.actionSound = (AudioClip)Resources.Load("audio/correct/" +randomCorrectSound);
				
				
			}
			else 
			{
				// Each wrong letter is added to extractedKeys, so all four buttons show different
				// letters.
				string notthis = GetRandomExcept(extractedKeys);

				l.textOverride = CharTool.GetUnicodeChar(notthis).ToUpper();
				extractedKeys.Add(notthis);
				l.categoryID = 0;
				
				// With ints, Range(1, 10) yields 1 to 9.
				int randomWrongSound = Random.Range(1, 10);
				if (randomWrongSound > 9 || randomWrongSound < 1)
				{
					throw new Exception("sound not found " + randomWrongSound);
				}
				else
					l.actionSound = (AudioClip)Resources.Load("audio/error/" +randomWrongSound);
				
			}
			
			counter++;
			
		}
		
		//get next correct answer sound
		nextQuestionSoundtoPlay = (AudioClip)Resources.Load("audio/game1/" + right);
		
		// The first question skips the audio wait and starts at angle 0, so ROTATINGIN finishes on
		// its first frame and plays the prompt immediately.
		if (!isFirstQuestion)
		{
			rotateState = STATES.AUDIOBUFFER;
		}
		else
		{
			rotateState = STATES.ROTATINGIN;
		}
			
		
		
		if (isFirstQuestion)
		{
			angle = 0;
		}
		else
		{
			angle = 90;
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle, transform.eulerAngles.z);
		}
		
		isFirstQuestion = false;
		
		
		// The index advances only after the question is built; MAKENEWQUESTION compares it with
		// questions.Count to detect the end.
		currentQuestion++;
		
	}
	
}
