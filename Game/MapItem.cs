/*
 * One map section in the collection run by MapManager, which derives from Manager<MapItem>. It
 * refers to AnimationManager instances for the background, path and character, to a list of
 * SelectLevel buttons, and to two arrays of mesh filters. Callers use its public methods to set
 * scale, alpha, path visibility, the current state and the character. Every body shown is empty,
 * so these calls currently do nothing and the fields keep their Inspector or default values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MapItem : ManagedItem
{
	public MapButtons mapButtons;

	public int levelIndexOffset;

	public AnimationManager m_background;

	private Transform trBackground;

	public AnimationManager m_path;

	private Transform trPath;

	public UnityEngine.Object[] m_levelFiles;

	public string[] m_levelFilesStr;

	public int m_maxLevels;

	public int m_unlockedLevel;

	public int m_mapID;

	public AnimationManager m_character;

	private Transform trCharacter;

	private bool m_showCharacter;

	private float m_scale;

	public List<SelectLevel> m_buttons;

	public bool m_setup;

	public bool m_charSetup;

	private float characterScale;

	private int m_elapsedFrames;

	public GameObject m_sidekickPos;

	public float m_sidekickScale;

	private bool hasSnoopy;

	public ClickableAnimation m_snoopyButton;

	public SelectLevel m_lastButton;

	public bool m_fbIconsPlaced;

	private bool foundAllMeshes;

	private MeshFilter[] meshFilters;

	public MeshFilter[] meshFilters2;

	public bool isCharacterFadeRequired;

	public bool isFullFadeRequired;

	private float uiScale;

	/// <summary>
	/// Static, so a single value starting at false is shared by every MapItem instead of being set
	/// per map.
	/// </summary>
	private static bool woodstockOffset = false;

	private bool forceSnoopy;

	private float lastSnoopyScale;

	private float lastAlpha;

	public MapItem()
	{
	}

	private void Start()
	{
	}

	public void SetPath()
	{
	}

	public void ClearPath()
	{
	}

	public void ResetMap(bool resetButtons = false)
	{
	}

	/// <summary>
	/// Public, yet Unity still calls it as the per-frame Update message while the component is
	/// enabled.
	/// </summary>
	public void Update()
	{
	}

	public void RefindMeshes()
	{
	}

	private void WakeUpMeshes()
	{
	}

	public void FreezePath()
	{
	}

	public void SetScale(float scale)
	{
	}

	public void SetAlpha(float alpha)
	{
	}

	public void SetAlphaFast(float alpha)
	{
	}

	/// <summary>
	/// Private and one of three alpha setters; nothing shown calls it.
	/// </summary>
	private void SetAlphaOld(float alpha)
	{
	}

	public void SetCurrent(bool current)
	{
	}

	public void ShowPath(bool show)
	{
	}

	public void EnableCharacter(bool enabled)
	{
	}
}
