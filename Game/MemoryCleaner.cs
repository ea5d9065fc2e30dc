/*
 * Component with a static targetScene that starts null and is shared by all instances across scene
 * loads, plus spinner, background and fade fields; Unity calls Awake, then Start, then Update
 * every frame.
 */
using UnityEngine;

public class MemoryCleaner : MonoBehaviour {
	static public string targetScene = null;
	public VertexColour vColor;
	public Transform	spinningWheel;
	public Transform	wheelBackground;
	public Material		material;
	private float		fadeTime;
	private string		str;
	/// <summary>
	/// Null until assigned; Unity's AsyncOperation reports an asynchronous operation through
	/// progress and isDone.
	/// </summary>
	private AsyncOperation	asyncOperation;
	private int		pipIndex;
	private float		nextPip;
	private float		pipDeltaT;
	private bool		fadeBackground;
	private float		startFade;
	private bool		isWheelSet;

	private void Awake()
	{
	}

	private void UnlockScreen()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void LoadLevel()
	{
	}
}
