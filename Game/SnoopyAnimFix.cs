using UnityEngine;

public class SnoopyAnimFix : MonoBehaviour
{	
	void Start ()
	{
	}
	
	// Only way to fix it
	void PlayAnim ()
	{
	}
}
