using UnityEngine;

public class ScoreBarBackground : MonoBehaviour
{
	/// <summary>
	/// Range only clamps the inspector slider to 0 to 1, so code can still assign fac any value.
	/// </summary>
	[Range(0.0f, 1.0f)]
	public float fac;
	
	Mesh mesh;
	float fac0;
	
	bool isSetup;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	public void UpdateBar ()
	{
	}
}
