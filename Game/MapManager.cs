/*
 * Holds map-screen configuration and control. The serializable MapOrientationValues and
 * DetectiveAnimations classes group Inspector data, and MapManager uses two of each. MapManager
 * manages MapItem instances through its Manager<MapItem> base and holds drag, scale, prefab, font
 * and camera settings. Its Unity hooks and public methods all have empty bodies, so they currently
 * change nothing.
 */
using System;
using UnityEngine;

/// <summary>
/// [Serializable] lets Unity save this plain class inside m_landscapeValues and m_portraitValues
/// and edit it there. It holds one float per device or aspect ratio, and each float is 0 unless the
/// Inspector sets it.
/// </summary>
[Serializable]
public class MapOrientationValues
{
	public float m_iPhoneYPosition;

	public float m_iPadYPosition;

	public float m_iPhone5YPosition;

	public float m_3_2_YPosition;

	public float m_4_3_YPosition;

	public float m_16_10_YPosition;

	public float m_16_9_YPosition;

	public float m_15_9_YPosition;

	public MapOrientationValues()
	{
	}
}

/// <summary>
/// Serializable so that m_snoopyAnimations and m_spikeAnimations can be edited as nested Inspector
/// data. It pairs a DetectiveCharacter with base, random and idle animation objects, TextAssets and
/// an int frame rate.
/// </summary>
[Serializable]
public class DetectiveAnimations
{
	public DetectiveCharacter m_character;

	public UnityEngine.Object m_baseAnimation;

	public UnityEngine.Object[] m_randomAnimations;

	public UnityEngine.Object m_idleanimation;

	public TextAsset m_baseTextAsset;

	public TextAsset[] m_randomTextAssets;

	public TextAsset m_idleTextAsset;

	public int m_fps;

	public DetectiveAnimations()
	{
	}
}
/// <summary>
/// The Manager&lt;MapItem&gt; base supplies the virtual Init that this class overrides.
/// </summary>
public class MapManager : Manager<MapItem>
{
	public UnityEngine.Object mapPackedImage;

	public MapButtons mapButtons;

	public Camera m_mapCamera;

	public float m_lastWidth;

	public MapOrientationValues m_landscapeValues;

	public MapOrientationValues m_portraitValues;

	public UIElement bkgHills;

	public float m_levelDistance;

	public bool m_dragEnabled;

	public float m_dragThreshold;

	public float m_touchThreshold;

	public bool m_dragging;

	public bool m_autoDragging;

	public float m_autoDragSpeed;

	public float m_dragValue;

	public float m_oldDragValue;

	/// <summary>
	/// The private fields below are not serialized, so they begin at their C# defaults: false, 0 or
	/// null.
	/// </summary>
	private bool m_resetScales;

	public int m_currentMap;

	public int m_snoopyMap;

	public float m_nextMapScale;

	public float m_nextNextMapScale;

	public float m_previousMapScale;

	public Transform m_levelsRoot;

	public GameObject m_unlockedLevelPrefab;

	public GameObject m_finishedLevelPrefab;

	public GameObject m_facebookIconPrefab;

	public GameObject m_aheadLevelPrefab;

	public AnimationManager m_snoopy;

	public AnimationManager m_woodstock;

	public AnimationManager m_spike;

	public float m_cloudsMaxSpeed;

	public float m_cloudsMinAltitude;

	public float m_cloudsMaxAltitude;

	public SelectLevel m_lastLevel;

	public ImportFNT m_finishedFont;

	public ImportFNT m_unlockedFont;

	public DetectiveAnimations m_snoopyAnimations;

	public DetectiveAnimations m_spikeAnimations;

	private bool firstInitCall;

	private bool hasBeenInit;

	private bool isFaceOnMap;

	public MapStreaming mapStreaming;

	private float lastMultiTouch;

	private bool isFading;

	private bool queuedSwipeForward;

	private bool queuedSwipeBack;

	private bool isMouseDown;

	public float nextScroll;

	private int m_elapsedFrames;

	public MapManager()
	{
	}

	public void JoltCharacters()
	{
	}

	/// <summary>
	/// The override body is empty and does not call base.Init, so the base class setup does not run
	/// through this path.
	/// </summary>
	public override void Init()
	{
	}

	public void AddFaceToMap(int level, string id)
	{
	}

	public void ClearAllFacesOnMap()
	{
	}

	public void SetMap(int map)
	{
	}

	private void RebuildText()
	{
	}

	public void SetOrientation()
	{
	}

	private void SetDrag(bool drag)
	{
	}

	/// <summary>
	/// Unity calls Update before LateUpdate within each frame.
	/// </summary>
	private void Update()
	{
	}

	public void UnlockNextMap()
	{
	}

	private void Jolt2()
	{
	}

	/// <summary>
	/// resetButtons defaults to false, the same as the parameter of the same name on
	/// MapItem.ResetMap.
	/// </summary>
	public void ResetMap(int i, bool resetButtons = false)
	{
	}

	/// <summary>
	/// Runs after every Update in the frame, so it sees whatever Update changed in that frame.
	/// </summary>
	private void LateUpdate()
	{
	}

	private void SetDefaultMapScales()
	{
	}

	public void DragForward()
	{
	}

	public void DragBackward()
	{
	}

	private void ShowPath()
	{
	}

	public void PlayLastLevel()
	{
	}

	public void EnableCharacterOnMap(int mapID, bool enabled)
	{
	}

	public void ShowWoodstockOrSpike()
	{
	}

	public void SetDetective(DetectiveCharacter character)
	{
	}
}
