using UnityEngine;


/* This component attaches to an object with a MeshFilter and fades its vertex alpha in or out.

	FadeIn(true) fades in, FadeIn(false) fades out

	True and false toggle the fade
	
	FadeIn() = FadeIn(true), FadeOut() = FadeIn(false)
*/

public class VertexColorFade : MonoBehaviour
{
	/// <summary>
	/// Defaults to 1.
	/// </summary>
	public float duration = 1;
	private bool fadeIn;
	private float startTime;
	
	void Awake()
	{
	}
	
	public void FadeIn(bool fadeIn)
	{
	}
	
	public void FadeOut()
	{
		FadeIn(false);
	}
	
	/// <summary>
	/// Same call as FadeOut, so both fade out in the same way.
	/// </summary>
	public void FadeOut2()
	{
		FadeIn(false);
	}
	
	public void FadeIn()
	{
		FadeIn(true);
	}
	
	void Update()
	{
	}
}
