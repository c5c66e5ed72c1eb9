// Stand-in for the Unity engine (not Unity's code): the host side, which is not engine API. It holds
// the one scene, runs the frames and takes the pointer and the scene builders from the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Seconds that each frame advances the time.
		/// </summary>
		public const float FrameStep = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> pendingDestroys = new List<Object>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingLevel;
		internal static long frameCount;
		internal static Vector2 pointer;
		internal static bool pointerDown;

		/// <summary>
		/// Registers the builder that makes the objects of a scene when it loads.
		/// </summary>
		public static void AddScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Takes a game object and its children out of the scene, to be copied with Instantiate.
		/// </summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.prefab = true;
			objects.RemoveAll(o => ReferenceEquals(o, go));
			foreach (Component component in go.components)
			{
				behaviours.RemoveAll(b => ReferenceEquals(b, component));
			}
			foreach (Transform child in go.transform)
			{
				MakePrefab(child.gameObject);
			}
			return go;
		}

		/// <summary>
		/// Puts the pointer at a screen position, pressed or not.
		/// </summary>
		public static void SetPointer(Vector2 screenPosition, bool down)
		{
			pointer = screenPosition;
			pointerDown = down;
		}

		/// <summary>
		/// One frame: Start for the components not yet started, then Update for the started
		/// ones, in the order they were made; then the destroys and a pending scene load.
		/// </summary>
		public static void Frame()
		{
			frameCount++;
			for (int i = 0; i < behaviours.Count; i++)
			{
				if (!behaviours[i].started)
				{
					behaviours[i].started = true;
					behaviours[i].SendMessage("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.started && !behaviour.destroyed)
				{
					behaviour.SendMessage("Update");
				}
			}
			DestroyPending();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in objects.ToArray())
				{
					Object.Destroy(go);
				}
				DestroyPending();
				Application.loadedLevelName = level;
				scenes[level]();
			}
		}

		/// <summary>
		/// An empty world at time zero, for a fresh start.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			behaviours.Clear();
			pendingDestroys.Clear();
			pendingLevel = null;
			frameCount = 0;
			SetPointer(new Vector2(0, 0), false);
		}

		static void DestroyPending()
		{
			while (pendingDestroys.Count > 0)
			{
				Object obj = pendingDestroys[0];
				pendingDestroys.RemoveAt(0);
				if (obj is GameObject go)
				{
					DestroyTree(go);
				}
				else
				{
					DestroyComponent((Component)obj);
				}
			}
		}

		static void DestroyTree(GameObject go)
		{
			if (go.destroyed)
			{
				return;
			}
			foreach (Transform child in go.transform)
			{
				DestroyTree(child.gameObject);
			}
			foreach (Component component in go.components.ToArray())
			{
				DestroyComponent(component);
			}
			go.destroyed = true;
			go.transform.SetParent(null);
			objects.RemoveAll(o => ReferenceEquals(o, go));
		}

		// Each destroyed behaviour's OnDestroy runs once; what it destroys goes in the same queue.
		static void DestroyComponent(Component component)
		{
			if (component.destroyed)
			{
				return;
			}
			component.destroyed = true;
			component.gameObject.components.RemoveAll(c => ReferenceEquals(c, component));
			if (component is MonoBehaviour behaviour)
			{
				behaviours.RemoveAll(b => ReferenceEquals(b, behaviour));
				behaviour.SendMessage("OnDestroy");
			}
		}
	}
}
