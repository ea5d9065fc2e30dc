using UnityEngine;

/* 

	This component makes a renderer or guitext stay in a particular position based on the camera and a preferred anchor corner.
	If the position needs to be changed, set landscape mode to TRUE to let it take effect. 

	FALSE will load the portrait coords.
	TRUE will load the landscape coords.

*/
	
public class UIElement : MonoBehaviour
{
	/// <summary>
	/// The portrait anchor, margins, rotation and mirror below are matched field for field by the
	/// landscape set.
	/// </summary>
	public UI.Anchor anchor;
	/// <summary>
	/// Margins are whole numbers.
	/// </summary>
	public int marginX = 0;
	public int marginY = 0;
	public float rotation = 0;
	public bool mirror = false;

	public UI.Anchor landscapeAnchor;
	public int landscapeMarginX = 0;
	public int landscapeMarginY = 0;
	public float landscapeRotation = 0;
	public bool landscapeMirror = false;

	// you alter these, then you are one of them
	public bool liveUpdate = false;
	public bool orientationUpdate = false;
	
	private bool isGUIText;
	private bool isRenderer;
	private bool isManagedByParent = false;
	private bool isSetup = false;
	private UIElement[] children;
	public bool isInPosition = false;
	public Transform parent = null;
	
	void Awake()
	{
	}
	
	void Start()
	{
	}
	
	public void UpdateNextFrame()
	{
	}
	
		
	public void UpdateUI()
	{
	}
}
