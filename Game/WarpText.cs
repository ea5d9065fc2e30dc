using UnityEngine;

using System;

[Serializable]
public class Warp
{
	/// <summary>
	/// The Range attributes limit only the Inspector sliders; values set from code are not clamped.
	/// </summary>
	[Range(0, 0.25f)]
	public float amplitude;
	/// <summary>
	/// The slider's minimum of 0.001 keeps the wavelength from reaching zero there.
	/// </summary>
	[Range(0.001f, 0.3f)]
	public float wavelength;
	[Range(-360f, 360f)]
	public float phase;
	
	public WarpType warpType;
}

public class WarpText : MonoBehaviour
{
	public bool updateNow = false;

    public Warp[] warp;

	// hack to merge backgrounds onto changable text (ie. Menus)
	// merges this text's sprite data onto the text stored in seed
	public UnityEngine.Object meshSeed;
	
	private GameObject[] meshes; 
	private TextMesh textMesh;
	private int stringLength;
	private bool splitter;
	private int w;

	void Start()
	{
	}
	
	void DestroyMeshes()
	{

	}
	
	public void RebuildText()
	{
	}
	
	void OnEnable()
	{
	}
	
	void OnDisable()
	{
	}
	
	private void SetEnable(bool enable)
	{
	}
}

/// <summary>
/// Unity saves enum fields as integers, so reordering these values changes the meaning of saved
/// Warp data.
/// </summary>
public enum WarpType
{
	VerticalDisplacement,
	VerticalStretch,
	VerticalStretchClamp,
}
