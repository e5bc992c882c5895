// Stand-in for the Unity engine's scene objects: GameObjects with their components, messages and
// coroutines, in one scene that lives for the whole process. The program that plays the engine's
// part (example/, the tests) makes the objects and sends them Awake, Start and Update.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal bool destroyed;
		public string name;

		public static implicit operator bool(Object exists)
		{
			return (object)exists != null && !exists.destroyed;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			scene.Remove(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// Loading a level keeps every object here, so there is nothing to mark.
		}

		/// <summary>
		/// Puts a copy of a GameObject in the scene, with copies of its components, and wakes them.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.SendMessage("Awake", SendMessageOptions.DontRequireReceiver);
			return copy as T;
		}

		/// <summary>
		/// Every object in the scene of type T, GameObjects and their components alike.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return scene.SelectMany(o => new Object[] { o }.Concat(o.components)).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return scene.FirstOrDefault(o => o.tag == tag);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		/// <summary>
		/// Calls the method of that name, public or private, on each component that has it, with the
		/// value where it takes one. A method that returns IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = MonoBehaviour.FindMethod(component, methodName, value == null ? 0 : 1);
				if (method == null)
				{
					continue;
				}
				received = true;
				object result = method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, value == null ? null : new[] { value }, null);
				if (result is IEnumerator routine)
				{
					MonoBehaviour.Run(routine);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// Coroutines run to their end at once: WaitForSeconds does not wait here.
	/// </summary>
	public class MonoBehaviour : Component
	{
		public void StartCoroutine(string methodName)
		{
			Run((IEnumerator)FindMethod(this, methodName, 0).Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Run(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal static void Run(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}

		internal static MethodInfo FindMethod(object target, string methodName, int parameters)
		{
			return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == parameters);
		}
	}

	public class Transform : Component
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Debug.Log(name + ": sound plays");
		}
	}

	public class Material
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}
}
