/*
 * The main menu component. Its GameState enum has a single Default value, and it holds five
 * buttons, each with a text and a renderer. It tracks the current and previous state along with
 * the press state: the next allowed click time, the held button, the margin, the pressed transform
 * and the bounce-back start. It splits Update, the Default-state handling, enabling and map
 * loading into separate methods.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{    
    /// <summary>
    /// Only one state exists, so state and prevState can only hold Default.
    /// </summary>
    public enum GameState
    {
        Default
    }

    public bool defaultOn;
    /// <summary>
    /// Each button has a matching text and renderer pair declared in the same order.
    /// </summary>
    public BitmapText default_PlayText, default_SettingsText, default_HelpText, default_MoreText, default_FacebookText;
    public Renderer default_Play, default_Settings, default_Help, default_More, default_Facebook;

    private GameState state, prevState;
    private float nextClick;
    private int buttonID;   // ID of the button being held, if any.
    private int margin;
    private Transform buttonDown;
    private Transform bounceBack;
    private float startBounceBack;

    private void Awake()
    {
    }

    void Start () 
    {
    }

    public void SetState(GameState newState)
    {
    }
    
    void Update ()
    {
    }

    private void UpdateDefault ()
    {
    }
    
    private void LoadMap()
    {
    }                 

    private void EnableDefault(bool enable)
    {
    }
    
    /// <summary>
    /// Unlike LevelStateMachine.CheckMouseDown, this takes no margin argument.
    /// </summary>
    private void CheckMouseDown(Renderer button)
    {
    }
    
    private void SelectButton(Renderer button)
    {
    }
    
    private void ReleaseButton()
    {
    }
    
    private void UpdateBounceBack()
    {
    }
}
