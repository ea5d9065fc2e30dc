/*
 * Declares the state of a tutorial component bound to a Match3 game: UI pieces to fade, pop and
 * label, per-step increment methods, and helpers for highlighting cells and animating candies. A
 * static index is shared by every instance, while the phase, click timing and selection fields
 * belong to each object.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tutorial : MonoBehaviour
{
	/// <summary>
	/// The value is explicit, so casting LUCKY_CLOVER to int yields 151.
	/// </summary>
	public enum TutorialLevel
	{
		LUCKY_CLOVER = 151,
	}
	/// <summary>
	/// This is a separate enum from TutorialLevel, so its LUCKY_CLOVER casts to 16, not 151.
	/// </summary>
	public enum TutorialStep
	{
		LUCKY_CLOVER = 16
	}
	
	public VertexColorFade darkenBackground;
	public BouncePopAnimationLossy popup;
	public BouncePopAnimationLossy popup2;
	public TextMesh instructions;
	public TextMesh instructions2;
	public GameObject buttonNext;
	/// <summary>
	/// Public and held per instance, unlike the static tutorialIndex.
	/// </summary>
	public int tutorialPhase = 0;
	public GameObject faces;
	
	/// <summary>
	/// Static, so every Tutorial instance reads and writes this one value.
	/// </summary>
	public static int tutorialIndex = 0;
	
	private float nextClick = 0f;
	private bool waitForClick = false;
	private Match3 mainState;
	
	private bool canCallSetup = false;
	
	public List<BouncePopAnimation> itemsToBounceAtEnd;
	
	private bool waitForButtonUp = false;
	private bool b14_0 = false;
	private bool b14_1 = false;
	
	private float nextShake = 0;
	private Transform animationTarget;
	private GameObject glowCandy;
	private float startTime = 0;
	
	/// <summary>
	/// Board coordinates stored as Match3.Int2, one for a selected cell and one for its swap
	/// partner.
	/// </summary>
	private Match3.Int2 selected0;
	private Match3.Int2 swap0;
	private bool canOpenPauseMenu = false;

	void Awake()
	{
	}
	
	void Start()
	{
	}

	public void PlayTutorial(int index)
	{
	}
	
	public void SetupPieces()
	{
	}
	
	public void ReDrawTutorial()
	{
	}
	
	public void MoveMade()
	{
	}
	
	void Update()
	{
	}
	
	void IncrementTutorial0()
	{
	}
	
	void AnchorCandies()
	{
	}
	
	void ReleasePauseMenu()
	{
	}

	void IncrementTutorial1()
	{
	}

	void DrawTutorial1()
	{
	}

	void IncrementTutorial2()
	{
	}
	
	void IncrementTutorial3()
	{
	}
	
	void IncrementTutorial4()
	{
	}
	
	void IncrementTutorial5()
	{
	}

	void IncrementTutorial6()
	{
	}

	void IncrementTutorial7()
	{
	}
	
	void IncrementTutorial8()
	{
	}
	
	void IncrementTutorial9()
	{
	}
	
	void IncrementTutorial10()
	{
	}
	
	void IncrementTutorial11()
	{
	}
	
	void IncrementTutorial12()
	{
	}
	
	void IncrementTutorial13()
	{
	}
	
	void IncrementTutorial14()
	{
	}
	
	void Update14()
	{
	}

	void IncrementTutorial15()
	{
	}
	
	void IncrementTutorial16()
	{
	}

	void IncrementTutorial17()
	{
	}

	void IncrementTutorial18()
	{
	}

	void IncrementTutorial19()
	{
	}

	void IncrementTutorial20()
	{
	}

	/// <summary>
	/// Takes a TutorialStep, so passing LUCKY_CLOVER hands in the value 16.
	/// </summary>
	void IncrementTutorial(TutorialStep tutorialStep)
	{
	}

	void HighlightCell(int x, int y)
	{
	}

	void UnHighlightCell(int x, int y)
	{
	}
	
	void AnimateCandy(int x, int y)
	{
	}
	
	void StopAnimation()
	{
	}

	void ShowMessage(string str)
	{
	}

	void ShowMessage2(string str)
	{
	}

	void HideMessage()
	{
	}

	void HideMessage2()
	{
	}
}
