/*
 * A list of game objects that destroys each of its entries when disposed, so a group made through
 * InstantiateDisposable or Add can be removed together, for example with a using block.
 */
using UnityEngine;
using System.Collections.Generic;

public class DisposableGameObjectList : List<GameObject>,System.IDisposable
{
	public GameObject InstantiateDisposable(GameObject gameobject)
	{
		GameObject go = (GameObject)Object.Instantiate(gameobject);
		Add (go);
		
		return go;
	}
	
	public void Add(GameObject[]  array)
	{
		foreach(GameObject go  in array)
		{
			Add (go);
		}
	}
	
	public void Dispose()
	{
		for (int c=0; c< Count;c++)
		{
			GameObject obj = this[c];
			
			// A failure on one entry is logged and the loop goes on to the rest.
			try {
				
				Debug.Log("---------------------------------------Destroying "+obj.name);
				Object.Destroy(obj);
				obj = null;
			}
			catch {
				Debug.Log ("-------------------------------------------instance already destroyed");
			}
			
		}

		System.GC.SuppressFinalize(this);
	}
}
