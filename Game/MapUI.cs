/*
 * Pause, popup and exit-game screen component whose elements are Inspector-set references, grouped
 * by prefix under three Transform roots. GamePhase names four states; gameState is public, so
 * other code can read or set the phase, and prevState is a private second field of the same type.
 * Unity calls Start once before the first Update, then Update every frame.
 */
using UnityEngine;

public class MapUI : MonoBehaviour
{
	public DummyMap		dummyMap;
	public Transform	pauseMenu;
	public Renderer		pauseButton;
	public Renderer		pause_soundButton;
	public Renderer		pause_musicButton;
	public Renderer		pause_exitButton;
	public Renderer		pause_backButton;
	public Transform	popupMenu;
	public Renderer		popup_yesButton;
	public Renderer		popup_noButton;
	public Renderer		popup_backButton;
	public TextMesh		popup_title;
	public TextMesh		popup_description;
	public Transform	exitGame;
	public Renderer		exitGame_yesButton;
	public Renderer		exitGame_noButton;
	public TextMesh		exitGame_title;
	public VertexColorFade	pause_darkenBackground;
	public GamePhase	gameState;
	/// <summary>
	/// Private fields are not serialized by Unity, so this starts as Default, the enum's zero
	/// value, until code assigns it.
	/// </summary>
	private GamePhase	prevState;
	private float		nextClick;
	private int		buttonID;
	private int		margin;
	/// <summary>
	/// Null until assigned; unlike the button fields it is a Transform rather than a Renderer.
	/// </summary>
	private Transform	buttonDown;
	/// <summary>
	/// Values are numbered 0 to 3 in declaration order, so Default is what any fresh GamePhase
	/// field holds, including gameState before the Inspector or code sets it.
	/// </summary>
	public enum GamePhase { Default, PauseMenu, Popup, ExitGame }

	private void Start()
	{
	}

	private void Update()
	{
	}

	//state changers

	public void EnablePauseMenu(bool enable)
	{
	}

	public void EnablePopup(bool enable)
	{
	}

	public void EnableExitGame(bool enable)
	{
	}

	//state fcns

	private void Update_Default()
	{
	}

	private void Update_ExitGame()
	{
	}

	private void SelectButton(Renderer button)
	{
	}

	private void ReleaseButton()
	{
	}

	private void Update_PauseMenu()
	{
	}

	private void Update_Popup()
	{
	}

	//other fcns

	private void QuitGame()
	{
	}

	private void ToggleSound()
	{
	}

	private void ToggleMusic()
	{
	}

	private void ExitLevel()
	{
	}
}
