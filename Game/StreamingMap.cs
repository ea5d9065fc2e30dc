using System;

using UnityEngine;
using Math = System.Math;
using Random = System.Random;

/// <summary>
/// Drives a draggable row of maps; phase is the real scroll position, while offset runs only from 0
/// to 1.
/// </summary>
public class StreamingMap : MonoBehaviour
{
	// the transforms containing each map
	public Transform[] maps;
	public MapData[] mapData;
	public Transform[] dummies;

	// runtime characters
	public AnimationManager snoopy;
	public AnimationManager woodstock;
	public AnimationManager spike;
	public TextAsset[] snoopySpikeAnims;

	// for testing purposes
	public TextAsset mapGroupingFile;
	public MapButtons mapButtons;
	public Texture[] textures;
	public int[] mapGroups;
	public PackedImage[] packedImages;

	public Transform parallax;

	// the currently selected index of the map
	public int mapIndex = 0;
	private float uiScale;

	// offset, including drag offset.  Phase is not this! This is 0..1!
	private float offset;
	public bool canDrag = true;

	// stuff for scaling maps
	private float[] scales;

	// max index of number for list lengths of textures
	public int maxIndex;

	// phase is the real offset
	public float phase;

	// velocity offset
	private float v = 0;
	private float accel = 0;
	private float damping = 0;
	private float spring = 0;
	private float maxDelta = 0;
	/// <summary>
	/// Private and not const, so each instance starts at 5 but may hold its own value.
	/// </summary>
	private float MAX_V = 5;

	// events happening this frame
	private bool frameInput = false;
	private float lastClick = 0;
	/// <summary>
	/// Starts at 0.3 for every instance.
	/// </summary>
	private float fadeRange = 0.3f;
	private int lastStaticIndex = 0;

	private bool clickedOnChar = false;
	private bool clickedOnSpike = false;
	private bool clickedOnSnoopy = false;
	private bool isSnoopy = true;
	private bool isSnoopyAnimating = false;

	private float lastMemoryCleaning = 0f;

	// grouping for maps
	private int[] mapGrouping;
	private int[] mapSplitter;

	// For loop array stuff
	private int snoopyAnimRoller;

	//Different random animation system where snoopy will *randomly* play a different intro animation after
	// a random amount of time idle on that map
	
	// required time for a random animation, randomized on each map load
	private float nextRandomAnim;

	// drag input
	public bool m_dragEnabled;
	public float m_dragThreshold;
	public float m_touchThreshold;
	public float m_dragValue;
	public float m_oldDragValue;

	public bool m_dragging;
	public bool m_autoDragging;

	public float m_autoDragSpeed;
	private float lastMultiTouch;

	private bool autoForward;
	private bool autoBack;
	private bool clickedOnSnoopy2;

	public float spikeScaleTmp;
	public bool spikeMirrorXTmp;

	public bool liveUpdate = false;

	private float lastDrag;
	private float lastAuto;
	private Transform tmp;
	private MapData tmpData;
	
	// Singleton-ish. Since there can be a min of 2 and a max of 3 anyway.. hacky, but keeps access stuff simple
	private static StreamingMap instance = null;
	/// <summary>
	/// The property has a setter and no getter, so outside code can assign the shared instance but
	/// cannot read it through this property.
	/// </summary>
	public static StreamingMap Instance
	{
		set { instance = value; }
	}
	
	void Awake()
	{
		// Every StreamingMap overwrites the shared instance here, so after several Awake calls it
		// points to the last one that ran.
		instance = this;
	}
	
	void Start()
	{
		// These two calls run before the animation lookup below, which is keyed by
		// mapGroupingFile.name, so mapGroupingFile must already be assigned when Start runs.
		CheckStartingMap();
		ReadMapGroupingFile();
		
		//Start the first map playing for... umm.. the first map... sure lets go with that
		snoopy.SetAnimation(SnoopyMaps.snoopyMaps[mapGroupingFile.name].startAnimation, true);
		
		// configure phase
		phase = instance.mapIndex;
	}
	
	// Quick global definitions of where the maps start and end
	private void CheckStartingMap()
	{
	}
	
	// Check if file exists, fallback to plain map name if not.
	// Needed due to case sensitivity between compilation environments.
	// MAC = Case-insensitive, PC = Case-sensitive
	private void ChooseAnimations()
	{
	}
	
	// ALTERING THIS MIGHT CAUSE THINGS TO BREAK
	// Fill arrays with the grouping values per file
	private void ReadMapGroupingFile()
	{
	}
	
	void Update()
	{
	}
	
	void CheckRandomAnim()
	{
	}
	
	void SetDrag(bool drag)
	{
	}
	
	void StopDrag()
	{
	}

	void CheckInput()
	{
	}
	
	public void AutoForward()
	{
	}
	
	public void AutoBack()
	{
	}

	void CheckMouseOverCharacter(bool mouseDown)
	{
	}
	
	void SnoopySearchingAnimation()
	{
	}
	
	void ResetSnoopyAnimation()
	{
	}
	
	void CheckCharacters()
	{
	}
	
	void CheckSnoopy()
	{
	}

	void UpdateDebug()
	{

	}

	// If the map fails to load, we kind of freeze.  
	// ALTERING THIS MIGHT CAUSE THINGS TO BREAK
	public void MapTextureNotFound(int mapGroupIndex)
	{
	}
	
	// Set up velocity and position from inputs
	void UpdateMovement()
	{
	}
	
	void CheckHiddenMaps()
	{
	}
	
	private void ClampPhase()
	{
	}
	
	private void ApplyForces()
	{
	}
	
	private void ApplySnapping()
	{
	}
	
	// Update and swap textures when changing the current map
	void CycleMaps(bool forward)
	{
	}
	
	// If velocity is zero, give us some alpha time for the current textures
	void ResetAlpha()
	{
	}

	// Create game objects for map textures & place arrows
	void ResetTextures()
	{
	}
	
	void SetupMaps()
	{
	}
	
	/// <summary>
	/// forward and carefulCheck both default to true here, whereas CheckTextures defaults
	/// carefulCheck to false.
	/// </summary>
	public void SetMap(int index, bool forward = true, bool carefulCheck = true)
	{
	}
	
	public void UnlockNextMap()
	{
	}
	
	// Check game objects for proper textures
	void CheckTextures(bool forward, bool carefulCheck = false)
	{
	}
	
	// Replace all the textures with different ones
	void ReplaceMapGroup(int mapGroup, int protect)
	{
	}
	
	// Move map game objects to proper locations
	void UpdatePositions()
	{
	}

	// Progressively stop when the velocity finally reaches the MIN_V
	void ApplyStaticFriction()
	{
	}
	
	// Optimize scene structure based on camera attributes, such as no animation if moving fast
	void Optimize()
	{
	}
	
	void SetOptimizationState(int index)
	{
	}
	
	/// <summary>
	/// These fields are declared here, between methods, rather than with the other fields at the
	/// top.
	/// </summary>
	int optimizationState;
	int newOptimizationState;
	
	// Enables/Disables the previous and next arrows based on the current map index
	public void UpdatePrevNextButtons()
	{
	}
	
	// Clean up memory, remove objects when possible
	void CleanMemory()
	{
		
	}
	
	/// <summary>
	/// These fields start as false, unset, 0 and true, in that order.
	/// </summary>
	bool isOdd = false;
	float specialPixelOffset;
	float oldPhase = 0;
	bool isStatic = true;

	public void ShowWoodstockOrSpike()
	{
	}
}
