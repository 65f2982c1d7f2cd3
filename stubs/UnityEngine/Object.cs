// Stand-in for the Unity engine: the scene's objects and components, with only the members that
// src/ and the example call. The example plays the host: it reads the live objects below.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Example")]

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			GameObject.live.Remove(obj as GameObject);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject gameObject in GameObject.live)
				if (gameObject.activeSelf)
					foreach (Component component in gameObject.components)
						if (type.IsInstanceOfType(component))
							return component;
			return null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		// Every object of the loaded scenes, in the order they were made.
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return live.Find(gameObject => gameObject.active && gameObject.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public Component GetComponent(string type)
		{
			return gameObject.components.Find(component => component.GetType().Name == type);
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in gameObject.components.ToArray())
				component.Receive(methodName);
		}

		// Calls the named method without parameters on this component, when it has one.
		internal void Receive(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Unity runs a coroutine at once up to its first yield. Nothing here ever resumes it.
		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			routine.MoveNext();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Light : Behaviour
	{
	}

	public class GUITexture : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		// The device's speaker: the name of each clip played over the music.
		internal static readonly List<string> played = new List<string>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle : Object
	{
	}
}
