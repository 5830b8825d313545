// Stand-in for TabTale's view, injection and signal framework: what the scripts call, and an injector.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TabTale
{
	public class InjectAttribute : Attribute { }

	public static class Injector
	{
		static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

		public static object Get(Type type)
		{
			if (!instances.TryGetValue(type, out var instance))
				instances[type] = instance = Activator.CreateInstance(type);
			return instance;
		}

		public static T Get<T>() => (T)Get(typeof(T));
	}

	public class Signal
	{
		Action listeners = delegate { };
		public void AddListener(Action listener) => listeners += listener;
		public void RemoveListener(Action listener) => listeners -= listener;
		public void Dispatch() => listeners();
	}

	public class Signal<T>
	{
		Action<T> listeners = delegate { };
		public void AddListener(Action<T> listener) => listeners += listener;
		public void RemoveListener(Action<T> listener) => listeners -= listener;
		public void Dispatch(T value) => listeners(value);
	}

	public class RewardedAdReadySignal : Signal<bool> { }
	public class UpdateRvButtonSignal : Signal { }

	public class GameView : MonoBehaviour
	{
		protected virtual void Awake()
		{
			foreach (var property in GetType().GetProperties())
				if (property.IsDefined(typeof(InjectAttribute), true))
					property.SetValue(this, Injector.Get(property.PropertyType));
		}

		protected virtual void Start() => AddListeners();
		protected virtual void OnDestroy() => RemoveListeners();
		protected virtual void AddListeners() { }
		protected virtual void RemoveListeners() { }
	}
}
