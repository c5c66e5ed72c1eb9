/*
 * Camera for the TipuDeng scene: after the base fade setup, it instantiates questionPrefab once;
 * TipuDeng_Question then runs the quiz.
 */
using UnityEngine;

public class Camera_TipuDeng : Camera_Base {

	public GameObject questionPrefab;
	TipuDeng_Question question;
	
	public void Start()
	{
		base.Start();
		CreateQuestion();
	}
	
	public void Update()
	{
		base.Update();
	
	}
	
	void CreateQuestion()
	{
		question = ((GameObject)Instantiate(questionPrefab)).GetComponent<TipuDeng_Question>();
	}

}
