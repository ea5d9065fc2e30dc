// A stand-in for the Unity engine (part: UnityEngine.Object, the base of every engine object), written from
// the game's calls. Not Unity's code.
namespace UnityEngine
{
	public class Object
	{
		string objectName = "";

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() => objectName;
		internal virtual void SetName(string value) => objectName = value ?? "";
	}
}
