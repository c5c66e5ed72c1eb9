/*
 * Camera for the TipuWene scene: after the base fade setup, it instantiates questionPrefab once
 * and keeps its TipuWene_Question component.
 */
using UnityEngine;

public class Camera_TipuWene : Camera_Base {

	public GameObject questionPrefab;
	TipuWene_Question question;
	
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
		question = ((GameObject)Instantiate(questionPrefab)).GetComponent<TipuWene_Question>();
	}

}
