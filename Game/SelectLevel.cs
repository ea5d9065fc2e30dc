/*
 * A level button derived from LinkedObject. MapItem keeps these buttons in m_buttons and
 * m_lastButton, and MapManager tracks one as m_lastLevel. It holds level identifiers, text meshes,
 * star objects and face IDs, and every method body is empty.
 */
using UnityEngine;

public class SelectLevel : LinkedObject
{
	public int level;

	public int trueLevelIndex;

	public string levelName;

	public bool active;

	public bool selected;

	public string facebookID;

	public bool lastLevel;

	public float screenScale;

	public LinkedObject snoopyLO;

	public TextMesh m_textMesh;

	/// <summary>
	/// Private and not serialized, so it stays null unless code assigns it.
	/// </summary>
	private TextMesh[] m_childrenTextMeshes;

	public BitmapText m_bitmapText;

	public GameObject[] m_stars;

	public bool m_hasFacebookIcon;

	public int m_touchOffset;

	public UIButtonSound m_uiSound;

	private int indexFace;

	private float nextFace;

	public string[] faces;

	private float lastScale;

	private Transform bounceBack;

	private float startBounceBack;

	public SelectLevel()
	{
	}

	private void Awake()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// This override is empty and does not call base.SetScale, so scaling a SelectLevel runs
	/// neither the base logic nor any logic of its own.
	/// </summary>
	public override void SetScale(float scale)
	{
	}

	public void SetUIVertexScale(float scale)
	{
	}

	public void SetTextScale(float scale)
	{
	}

	public void SetText(string text)
	{
	}

	public void SetAlpha(float alpha)
	{
	}

	public void SetTouchOffset(int offset)
	{
	}

	public void LaunchLevel()
	{
	}

	public void ToggleSelect(bool select)
	{
	}

	private void ReleaseButton()
	{
	}

	private void UpdateBounceBack()
	{
	}

	public void SetStars(int stars)
	{
	}

	public void SetFaces()
	{
	}
}
