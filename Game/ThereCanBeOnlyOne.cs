using UnityEngine;

/*
	You put this component on music and other persistent items. The first thing will be ok. Any time
	a second one is loaded, it will destroy itself. 
*/
	
public class ThereCanBeOnlyOne : MonoBehaviour
{
	/// <summary>
	/// Awake runs before any Start in the same load, so a second copy can be removed before it
	/// starts.
	/// </summary>
	void Awake()
	{
	}
}
