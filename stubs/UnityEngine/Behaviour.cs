// A stand-in for the Unity engine (part: GameObject, Component, Behaviour, MonoBehaviour, Transform), written
// from the game's calls. Not Unity's code. Lifecycle messages are found by reflection and run by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			EngineLoop.objects.Add(this);
		}

		public Transform transform { get; }
		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// As in Unity, a behaviour added to an inactive object gets Awake/OnEnable when the object is activated,
		// so a host can set inspector fields between AddComponent and SetActive(true).
		public void SetActive(bool value)
		{
			active = value;
			Wake(transform);
		}

		static void Wake(Transform t)
		{
			foreach (Component c in t.gameObject.components.ToArray())
				if (c is MonoBehaviour mb)
					mb.Wake();
			foreach (Transform child in t.children.ToArray())
				Wake(child);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb)
				mb.Wake();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		internal override string GetName() => gameObject != null ? gameObject.name : base.GetName();
		internal override void SetName(string value)
		{
			if (gameObject != null)
				gameObject.name = value;
			else
				base.SetName(value);
		}

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool live, started;

		// Awake, then OnEnable, once the object is active.
		internal void Wake()
		{
			if (live || !gameObject.activeInHierarchy)
				return;
			live = true;
			EngineLoop.Send(this, "Awake");
			EngineLoop.Send(this, "OnEnable");
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			return EngineLoop.Start(this, routine);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}
	}
}
