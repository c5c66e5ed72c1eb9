// Stand-in for the Unity engine (not Unity's code): objects, game objects, components and
// behaviours, with copying (Instantiate) and deferred destruction as the game's scripts expect.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// A destroyed object compares equal to null, as in the engine.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aIsNull = a is null || a.destroyed;
			bool bIsNull = b is null || b.destroyed;
			if (aIsNull || bIsNull)
			{
				return aIsNull && bIsNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Copies a game object with its components and children into the scene; references
		/// inside the copied tree point at the copies.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree((GameObject)original, null, copies);
			foreach (KeyValuePair<object, object> pair in copies)
			{
				if (pair.Key is Component source && !(source is Transform))
				{
					((Component)pair.Value).CopyFieldsFrom(source, copies);
				}
			}
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> copies)
		{
			var copy = new GameObject(source.name);
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			copy.transform.CopyLocalFrom(source.transform, parent);
			foreach (Component component in source.components)
			{
				if (!(component is Transform))
				{
					copies[component] = copy.AddComponent(component.GetType(), false);
				}
			}
			foreach (Transform child in source.transform)
			{
				CopyTree(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		/// <summary>
		/// Every component of type T on the scene's objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			var found = new List<T>();
			foreach (GameObject go in Engine.objects)
			{
				foreach (Component component in go.components)
				{
					if (component is T match)
					{
						found.Add(match);
					}
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// Destroys at the end of the frame: a game object with its components and children, or
		/// just the component given.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				Engine.pendingDestroys.Add(obj);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			return AddComponent(type, true);
		}

		internal Component AddComponent(Type type, bool withRequired)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				behaviour.SetSerializedDefaults();
				if (!prefab)
				{
					Engine.behaviours.Add(behaviour);
				}
			}
			// A text mesh is drawn by a renderer on the same object, as in the engine.
			if (withRequired && component is TextMesh && renderer == null)
			{
				AddComponent<Renderer>();
			}
			return component;
		}

		/// <summary>
		/// The first component of type T, a subclass included; destroyed ones are no longer listed.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Looks at this object first, then at its children, depth first.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			if (found != null)
			{
				return found;
			}
			foreach (Transform child in transform)
			{
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// A live scene object of that name, at any depth.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}

		public Collider collider
		{
			get { return gameObject.collider; }
		}

		public GUIText guiText
		{
			get { return gameObject.GetComponent<GUIText>(); }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return gameObject.GetComponentInChildren<T>();
		}

		/// <summary>
		/// Copies what the engine would serialize: every field of an engine component, and the
		/// public fields of a script, with references into the copied tree pointing at the copies.
		/// </summary>
		internal void CopyFieldsFrom(Component source, Dictionary<object, object> copies)
		{
			for (Type type = source.GetType(); type != typeof(Component); type = type.BaseType)
			{
				bool engineType = type.Assembly == typeof(Component).Assembly;
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((engineType || field.IsPublic) && !field.IsDefined(typeof(NonSerializedAttribute)))
					{
						field.SetValue(this, CopyValue(field.GetValue(source), copies));
					}
				}
			}
		}

		static object CopyValue(object value, Dictionary<object, object> copies)
		{
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(CopyValue(copy.GetValue(i), copies), i);
				}
				return copy;
			}
			object mapped;
			return value != null && copies.TryGetValue(value, out mapped) ? mapped : value;
		}
	}

	public class MonoBehaviour : Component
	{
		[NonSerialized]
		internal bool started;

		/// <summary>
		/// As the engine's serializer does, a script's public strings and arrays start empty
		/// rather than null.
		/// </summary>
		internal void SetSerializedDefaults()
		{
			foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.GetValue(this) != null)
				{
					continue;
				}
				if (field.FieldType == typeof(string))
				{
					field.SetValue(this, string.Empty);
				}
				else if (field.FieldType.IsArray)
				{
					field.SetValue(this, Array.CreateInstance(field.FieldType.GetElementType(), 0));
				}
			}
		}

		/// <summary>
		/// Calls a message such as Start or Update by name: the most derived declaration, public
		/// or private.
		/// </summary>
		internal void SendMessage(string message)
		{
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (method != null)
				{
					method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}
}
