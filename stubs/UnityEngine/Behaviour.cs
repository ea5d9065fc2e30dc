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

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			EngineLoop.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// As in Unity, a behaviour added to an inactive object gets Awake/OnEnable when the object is activated,
		// so a host can set inspector fields between AddComponent and SetActive(true).
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			SyncTree(transform);
		}

		static void SyncTree(Transform t)
		{
			foreach (Component c in t.gameObject.components.ToArray())
				if (c is MonoBehaviour mb)
					mb.Sync();
			foreach (Transform child in t.children.ToArray())
				SyncTree(child);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			if (destroyed)
				throw new InvalidOperationException("AddComponent on a destroyed GameObject " + name);
			if (componentType == typeof(Transform))
				return transform;
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb)
				mb.Sync();
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		internal void DestroyObject(bool notify)
		{
			if (destroyed)
				return;
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.DestroyObject(notify);
			foreach (Component c in components.ToArray())
				c.DestroyComponent(notify);
			destroyed = true;
			if (transform.parent != null)
				transform.parent.children.Remove(transform);
			EngineLoop.objects.Remove(this);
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
		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal virtual void DestroyComponent(bool notify)
		{
			if (destroyed)
				return;
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour mb)
					mb.Sync();
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		// Awake once the object is active; OnEnable/OnDisable as (active and enabled) changes.
		internal void Sync()
		{
			if (destroyed)
				return;
			bool activeNow = gameObject.activeInHierarchy;
			if (activeNow && !awoken)
			{
				awoken = true;
				EngineLoop.Send(this, "Awake");
				if (destroyed)
					return;
			}
			bool liveNow = activeNow && enabled && awoken;
			if (liveNow == live)
				return;
			live = liveNow;
			if (live)
				EngineLoop.Send(this, "OnEnable");
			else
			{
				EngineLoop.StopCoroutinesOf(this, inactiveOnly: true);
				EngineLoop.Send(this, "OnDisable");
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("StartCoroutine(null)");
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			return EngineLoop.Start(this, routine);
		}

		public void StopCoroutine(IEnumerator routine) => EngineLoop.Stop(this, c => c.routine == routine);
		public void StopAllCoroutines() => EngineLoop.StopCoroutinesOf(this, inactiveOnly: false);

		internal override void DestroyComponent(bool notify)
		{
			if (destroyed)
				return;
			EngineLoop.StopCoroutinesOf(this, inactiveOnly: false);
			if (notify && live)
				EngineLoop.Send(this, "OnDisable");
			if (notify && awoken)
				EngineLoop.Send(this, "OnDestroy");
			live = false;
			base.DestroyComponent(notify);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public void SetParent(Transform newParent)
		{
			for (Transform p = newParent; p != null; p = p.parentTransform)
				if (p == this)
					throw new InvalidOperationException("a transform cannot be its own ancestor");
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
		}

		// World values ignore rotation: position = parent's position + parent's lossy scale * localPosition.
		internal Vector3 lossyScale
		{
			get
			{
				Vector3 s = localScale;
				if (parentTransform == null)
					return s;
				Vector3 p = parentTransform.lossyScale;
				return new Vector3(s.x * p.x, s.y * p.y, s.z * p.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null)
					return localPosition;
				Vector3 s = parentTransform.lossyScale, l = localPosition;
				return parentTransform.position + new Vector3(l.x * s.x, l.y * s.y, l.z * s.z);
			}
			set
			{
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 s = parentTransform.lossyScale, d = value - parentTransform.position;
				localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		// A direct child by name, or a path "a/b" below this transform.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part)
					{
						next = c;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}
	}
}
