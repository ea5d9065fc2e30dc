// A stand-in for the Unity engine (part: UnityEngine.Object, the base of every engine object), written from
// the game's calls. Not Unity's code. `==` stays plain reference equality; `if (obj)` is false once destroyed.
namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() => objectName;
		internal virtual void SetName(string value) => objectName = value ?? "";

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		// Destroys at once (Unity waits for the end of the frame; nothing here depends on that).
		public static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed)
				return;
			if (obj is GameObject go)
				go.DestroyObject(true);
			else if (obj is Component c)
				c.DestroyComponent(true);
			else
				obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target) { }

		public override string ToString() => name + " (" + GetType().FullName + ")";
	}
}
