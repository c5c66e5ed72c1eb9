/*
 * Runs a three-button letter quiz as a state machine driven from Update. Start loads and shuffles
 * the question groups. Each question sets one button to the correct letter and picture and the
 * other two to other letters of the same group; the board then rotates in, waits for the correct
 * button, rotates out and loads the next question. After the last question it spawns the balloons
 * once and idles.
 */
using UnityEngine;
using System.Collections.Generic;

public class TipuWene_Question : MonoBehaviour
{
	private enum STATES { AWAITANSWER, AUDIOBUFFER, ROTATINGIN, ROTATINGOUT, MAKENEWQUESTION, BALOONS, WAITEXIT }
	
	private ClickableRingFeedBack[] letterButtons = new ClickableRingFeedBack[3];
	private ClickableRingFeedBack picture;
	/// <summary>
	/// Each entry is a group of three letter names; entry 0 is the correct letter.
	/// </summary>
	private List<string[]> questions = new List<string[]>();
	
	public GameObject baloonsPrefab; // baloons that indicate win game
	
	private float angle = 0f;
	private float audioBufferTimer;
	
	private bool isVisible =false;
	private bool isFirstQuestion;
	
	private STATES rotateState;
	private AudioClip nextQuestionSoundtoPlay;
	
	private int currentQuestion;
	
	void Start()
	{
		rotateState = STATES.MAKENEWQUESTION;
		
		// Seeded from the second of the hour, so the question order differs between rounds.
		Random.seed = System.DateTime.Now.Minute * 60 + System.DateTime.Now.Second;
		
		letterButtons[0] = transform.FindChild("TOP").GetComponent<ClickableRingFeedBack>();
		letterButtons[1] = transform.FindChild("BL").GetComponent<ClickableRingFeedBack>();
		letterButtons[2] = transform.FindChild("BR").GetComponent<ClickableRingFeedBack>();
		picture = transform.FindChild("PIC").GetComponent<ClickableRingFeedBack>();
		
		isFirstQuestion = true;
		
		MakeQuestions();
	}

	void MakeQuestions()
	{
		// Reads the flat list three at a time, so its length must be a multiple of three or the
		// last group reads past the end.
		for (int i = 0; i < CharTool.game2Q.Length ; i+=3)
		{
			string[] group = new string[3];
			group[0] = CharTool.game2Q[i];
			group[1] = CharTool.game2Q[i+1];
			group[2] = CharTool.game2Q[i+2];
			questions.Add(group);
		}
		
		// Shuffle by 100 random pair swaps.
		for(int i =0;i<100;++i)
		{
			int q = Random.Range(0, questions.Count);
			int to = Random.Range(0, questions.Count);
			string[] temp = questions[q];
			questions[q] = questions[to];
			questions[to] = temp;
		}
	}
	
	void Update()
	{
		switch (rotateState)
		{
			
		case STATES.AWAITANSWER:
			
				AwaitAnswer();

			break;	
			case  STATES.AUDIOBUFFER:
			// audioBufferTimer was set to the answer time plus the correct sound's length, so the
			// success sound waits until that sound ends, with the rotate-out time counting toward
			// the wait.
			if (Time.time > audioBufferTimer)
			{
				AudioSource.PlayClipAtPoint((AudioClip)Resources.Load ("audio/effects/success"), Camera.main.transform.position );
				rotateState = STATES.ROTATINGIN;
			}

			break;
		case STATES.ROTATINGIN:
			
				// Turns at 80 degrees per second, so the 90-degree turn in takes about 1.1
				// seconds; reaching 0 plays the spoken prompt and opens the board for answers.
				if (angle > 0.00001f)
					  angle -= 80F * Time.deltaTime;
							
				if (angle <= 0f)
				{
					angle = 0f;
					rotateState =  STATES.AWAITANSWER;					
					AudioSource.PlayClipAtPoint(nextQuestionSoundtoPlay, Camera.main.transform.position);
				}

				transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle, transform.eulerAngles.z);
			
			break;
		case STATES.ROTATINGOUT:
				
				if (angle > -90f)
					angle -= 80F *  Time.deltaTime;
				
				if (angle <= -90f)
				{
					angle = -90f;
					rotateState = STATES.MAKENEWQUESTION;
				}

				transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle, transform.eulerAngles.z);
			break;
		case STATES.MAKENEWQUESTION:
			
			if (currentQuestion < questions.Count)
			{
				GetNextQuestion();
			}
			else
			{
				rotateState = STATES.BALOONS;
			}
			break;
		case STATES.BALOONS:
			// Runs for a single frame: it hides the back button, spawns the balloons and moves to
			// WAITEXIT, which does nothing.
			GameObject back= GameObject.Find ("ButtonBack");
			back.renderer.enabled = false;
						
			Debug.Log("complete");
			
			GameObject balloon = (GameObject)Instantiate (baloonsPrefab);
			balloon.GetComponent<Balloons>().sceneToResetOnAgainButton = "TipuWene"; // assign the scene name to restart if "again" button is pressed
			
			rotateState = STATES.WAITEXIT;//stop the game
			break;
		case STATES.WAITEXIT:
			break;
		}
	}

	void AwaitAnswer()
	{
		foreach(ClickableRingFeedBack sq in letterButtons)
		{
			// Wrong buttons, with categoryID 0, leave the state unchanged, so the player can keep
			// trying.
			if (sq.isHitNoSwipe)
			{
				if (sq.categoryID == 1)
				{
				rotateState = STATES.ROTATINGOUT;
				audioBufferTimer = Time.time + sq.actionSound.length;
				}
			}
		}
	}
	
	/// <summary>
	/// Draws random entries of the current group until one is not in the list; with three entries
	/// per group and up to two excluded, the group must hold enough distinct entries or this never
	/// returns.
	/// </summary>
	string GetRandomExcept(List<string> anythingButThese)
	{
		bool res = false;
		
		string ret = string.Empty;
		
		while (!res)
		{
			ret = questions[currentQuestion][Random.Range(0, questions[currentQuestion].Length)];
			
			bool notFound = true;
			foreach(string notList in anythingButThese)
			{
				if (ret == notList) notFound = false;
			}

			if (notFound) res = true;
		}
		return ret;
		
	}


	void GetNextQuestion()
	{
		List<string> noRepeat = new List<string>();
		
		string letter = questions[currentQuestion][0];
		// Random.Range with ints excludes the upper bound, so this picks button 0, 1 or 2.
		int correctButtonIndex = Random.Range(0, 3);
		noRepeat.Add(letter);
		
		int buttonIndex = 0;
		
		
		foreach(ClickableRingFeedBack bu in letterButtons)
		{
			if (buttonIndex == correctButtonIndex)
			{
				picture.GetComponent<Alphabe_PictureClick>().pictureFileName = letter;
				picture.GetComponent<Alphabe_PictureClick>().UpdateAppearances();

				bu.textOverride = CharTool.GetUnicodeChar(letter).ToUpper();
				bu.categoryID = 1;
				
				// The integer range gives 1 to 7, choosing one of the numbered clips under
				// audio/correct.
				int randomCorrectSound = Random.Range(1, 8);
					// Debug temp check
				if (randomCorrectSound > 7 || randomCorrectSound < 1) throw new System.Exception("sound not found " + randomCorrectSound);
				
				bu.actionSound = (AudioClip)Resources.Load("audio/correct/"+randomCorrectSound);
			}
			else
			{
				// The other two buttons take the group's remaining entries in random order, and
				// each is added to noRepeat so they differ.
				string ran = GetRandomExcept(noRepeat);
				
				bu.textOverride = CharTool.GetUnicodeChar(ran).ToUpper();
				noRepeat.Add(ran);
				bu.categoryID = 0;
				
				int randomWrongSound = Random.Range(1, 10);
				// Debug temp check
				if (randomWrongSound >9 || randomWrongSound < 1) throw new System.Exception("sound not found " + randomWrongSound);
				
				bu.actionSound = (AudioClip)Resources.Load("audio/error/"+randomWrongSound);
			}
			
			++buttonIndex;
		}
		
		Debug.Log("LOADING audio/game2/" + letter);
		nextQuestionSoundtoPlay = (AudioClip)Resources.Load("audio/game2/"+letter);

		// The first question skips the success-sound wait and starts at angle 0, so ROTATINGIN
		// finishes at once; later questions start edge-on at 90 degrees and wait in AUDIOBUFFER.
		if (!isFirstQuestion)
		{
			rotateState = STATES.AUDIOBUFFER;	
		}
		else
		{
			rotateState = STATES.ROTATINGIN;
		}
		
		if (isFirstQuestion)
			angle = 0f;
		else
		{
			angle = 90;
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle, transform.eulerAngles.z);
		}
		
		isFirstQuestion = false;
		++currentQuestion;
	}

}
