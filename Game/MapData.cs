/*
 * Unity component that ties one map section's renderer to its character, streaming map, quad table
 * and overlay transforms for numbers, path, stars and faces, with flags for hiding the map, path
 * and character. Its public calls (SetLevel, the Hide setters, MarkDirty, PlayTappedAnimation,
 * CleanMapNow) sit beside private counterparts and Unity's Awake, Start and Update.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour it is attached to a GameObject rather than built with new, and Unity calls
/// Awake, Start and Update by name.
/// </summary>
public class MapData : MonoBehaviour
{
	public Renderer		mapSection;
	public AnimationManager	character;
	public StreamingMap	streamingMap;
	public int		textureIndex;
	public int		firstLevel;
	public int		dirtyIndex;
	public bool		hideMap;
	public bool		hidePath;
	/// <summary>
	/// Private, unlike hideMap and hidePath, so Unity does not serialize it or show it in the
	/// inspector.
	/// </summary>
	private bool		hideCharacter;
	public Transform	numberObj;
	public Transform	redObj;
	public Transform	pathObj;
	public Transform	starsObj;
	public Transform	facesObj;
	public Renderer		redButton;
	public FastQuadTable	quadTable;
	/// <summary>
	/// With no using System, Object here is UnityEngine.Object.
	/// </summary>
	public Object[]		starPrefabs;
	public bool		mirrorX;
	private bool		isDirty;
	private bool		allActivated;
	private bool		hasBatched;
	private bool		isPlayingTappedAnimation;
	private bool		hasPlayedFrame;
	private bool		checkCharacterAgain;
	private float		checkCharacterAt;
	private UIText[]	numbers;
	private Transform[]	starsTr;
	private bool		starsCreated;
	private bool		canTryAgain;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void CreateStars()
	{
	}

	private void ActivateStars()
	{
	}
    
	private void ActivateStars(int i)
	{
	}

	private void ActivateFaces(int i)
	{
	}

	public void SetLevel(int index)
	{
	}

	public void HideMap(bool hide)
	{
	}

	public void HidePath(bool hide)
	{
	}

	public void HideCharacter(bool hide)
	{
	}

	private void CheckHideMap()
	{
	}

	private void CheckHidePath()
	{
	}

	private void CheckHideCharacter()
	{
	}

	private void LoadQuadTable()
	{
	}

	private void LoadCharacter()
	{
	}

	public void PlayTappedAnimation()
	{
	}

	private void ChangeTexture()
	{
	}

	public void MarkDirty()
	{
	}

	void ActivateAll()
	{
	}

	private void SetupLevels()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Starts at -1, a value no array index can take, so the first comparison with a real group
	/// index never matches.
	/// </summary>
	private int prevGroupIndex = -1;

	public void CleanMapNow()
	{
	}
}
