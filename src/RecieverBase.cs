/*
 * Abstract ValueBase that counts as correct when its ItemValue equals CorrectContent, and keeps a
 * list of colliders that NumberOfColliders counts.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class RecieverBase : ValueBase
{
	public bool Disabled;
	
	int correctContent = 0;
	
	List<Collider> collidersInside = null;
	
	public int CorrectContent
	{
		get
		{
			return correctContent;
		}
		set
		{
			correctContent = value;
		}
	}
	
	public bool IsCorrect
	{
		get
		{
			if(ItemValue == correctContent)
			{
				return true;
			}
			
			return false;
		}
	}
	
	// Use this for initialization
	public void Start () 
	{
		
		
		base.Start();
		
		
		CollidersInside = new List<Collider>();
		
	}
	
	// Update is called once per frame
	public void Update () 
	{
		base.Update();
		
	}
	
	public int NumberOfColliders()
	{
		return CollidersInside.Count;
	}
	
	public List<Collider> CollidersInside
	{
		get
		{
			// Created on first read so the list is usable even before Start, which then replaces
			// it with an empty one.
			if(collidersInside == null)
			{
				collidersInside = new List<Collider>();
			}
			return collidersInside;
		}
		set
		{
			collidersInside = value;
		}
	}
}
