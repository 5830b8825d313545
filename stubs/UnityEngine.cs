// Stand-in for the Unity engine: what the scripts call, and what the engine does to run them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		readonly List<Component> components = new List<Component>();
		public string name;
		public GameObject(string name) { this.name = name; }
		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity runs Awake during AddComponent on an active object; this stub runs nothing, so
			// callers send Awake themselves.
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName)
		{
			// When no component has the method, Unity's default logs an error; this stub skips it
			// silently.
			foreach (var component in components.ToArray())
				component.GetType().GetMethod(methodName, Any)?.Invoke(component, null);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public void SetSerializedField(string field, object value) => GetType().GetField(field, GameObject.Any).SetValue(this, value);
	}

	public class MonoBehaviour : Component { }
	public class Collider : Component { public bool enabled = true; }
	public class SerializeField : Attribute { }
	public class Texture2D { }
	public class Material { public Texture2D mainTexture; }
	public class Sprite { public int width, height; }

	public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public AnimationClip clip;
		public void AddClip(AnimationClip clip, string newName) => clips[newName] = clip;
		public AnimationClip GetClip(string name) => clips.GetValueOrDefault(name);
	}

	public class AnimationClip
	{
		public float length, sampledTime;
		/// <summary>
		/// Only records the time, unlike Unity, which also poses the object.
		/// </summary>
		public void SampleAnimation(GameObject go, float time) => sampledTime = time;
	}

	public class MeshRenderer : Component
	{
		Material own;
		public Material sharedMaterial;
		public Material material => own ??= new Material { mainTexture = sharedMaterial.mainTexture };
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		Action listeners = delegate { };
		public void AddListener(Action call) => listeners += call;
		public void Invoke() => listeners();
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public int width, height;
		public void SetNativeSize() { width = sprite.width; height = sprite.height; }
	}

	public class Button : Component { public Events.UnityEvent onClick = new Events.UnityEvent(); }
}
