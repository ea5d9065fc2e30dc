/*
 * A Unity component that holds the scene references and per-level state for one match-3 level.
 * These cover the HUD texts, score bar and stars, three objective slots, the win, lose, time-up
 * and no-lives popups, instructions and music. It declares the Objective enum and a set of static
 * fields that every instance shares. Its methods cover level start and edit mode, jelly, candy and
 * ingredient progress, moves and score, boosters, a multi-phase character sequence, win and lose
 * handling, button presses with a bounce-back animation, autosave and load, and recording a bot's
 * finishing result.
 */
using System;
using UnityEngine;
using Facebook;
using ServerNamespace;

public class LevelStateMachine : MonoBehaviour
{
    /// <summary>
    /// Every value is given explicitly, so stored ints keep their meaning. Each group is
    /// contiguous, for example Ingredient1 + 2 == Ingredient3 (7).
    /// </summary>
    public enum Objective
    {
        None = 0,
        Jelly = 1,
        Clue1 = 2,
        Clue2 = 3,
        Clue3 = 4,
        Ingredient1 = 5,
        Ingredient2 = 6,
        Ingredient3 = 7,
        CBomb = 8,

        // Compound power-ups
        CBomb_CBomb = 9,
        CBomb_Striped = 10,
        CBomb_Wrapped = 11,
        Striped = 12,
        Striped_Striped = 13,
        Striped_Wrapped = 14,
        Wrapped = 15,
        Wrapped_Wrapped = 16, 

        //Colors
        Red = 17,
        Orange = 18,
        Yellow = 19,
        Green = 20,
        Blue = 21,
        Purple = 22,
    }

    /// <summary>
    /// Static fields are shared across all instances and survive scene loads, unlike the serialized
    /// instance fields below.
    /// </summary>
    public static string levelFileName = null;

    /// <summary>
    /// Unity fills these references from the scene. Any left unassigned stay null.
    /// </summary>
    public Match3 mainState;
    public LevelEditor levelEditor;
    public InGameButtons inGameButtons;
    public WordArt wordArt;
    public Renderer mapButton;
    public Transform musicNodes;
    public AudioSource music;
    public BouncePopAnimation n1;
    public BouncePopAnimation n2;
    public BouncePopAnimation n3;
    public BouncePopAnimation rats;
    public AnimationManager animLose;
    public AnimationManager animLoseEgg;
    public AnimationManager drWoodstock;
    public Transform movesIText;
    public Transform timeIText;
    public Transform scoreIText;
    public Transform targetIText;
    public Transform movesIText2;
    public Transform timeIText2;
    public Transform scoreIText2;
    public Renderer background;
    public Renderer hourglass;
    public Transform[] winLosePopup;
    public BitmapText winLoseText;
    public TextMesh winLoseNextText;
    public TextMesh winLoseRetryText;
    public TextMesh winLoseContinueText;
    public Renderer winLoseButton;
    public Renderer winLoseNext;
    /// <summary>
    /// The three objective slots each pair a Transform with a UIText for progress, and
    /// objectiveScoreOnly is a separate text.
    /// </summary>
    public Transform objective1;
    public UIText objectiveScore1;
    public Transform objective2;
    public UIText objectiveScore2;
    public Transform objective3;
    public UIText objectiveScore3;
    public UIText objectiveScoreOnly;
    public TextMesh movesTitle;
    public UIText movesText;
    public TextMesh scoreTitle;
    public UIText scoreText;
    public TextMesh movesTitle2;
    public UIText movesText2;
    public TextMesh scoreTitle2;
    public UIText scoreText2;
    public ScoreBarBackground scoreBar;
    public UIElement star1;
    public UIElement star2;
    public UIElement star3;
    public UIElement starBkg1;
    public UIElement starBkg2;
    public UIElement starBkg3;
    public UIElement bar1;
    public UIElement bar2;
    /// <summary>
    /// These arrays take their length from the scene setup, so code indexing them must stay within
    /// that length.
    /// </summary>
    public Transform[] objectiveIcons;
    public UnityEngine.Object[] clueModels;
    public GUIText warningMessage;
    public GUIText warningMessageShadow;
    public Renderer bottomHUD;
    public Renderer topHUD;
    public Renderer extraMovesButton;
    public Renderer extraTimeIcon;
    public Transform noLivesPopup;
    public Renderer noLivesExitButton;
    public Renderer noLivesBuyButton;

    public LevelData data;
    public bool isPaused;
    public bool levelStopped;
    public static string levelID;
    public static bool firstMoveMade;

    public static int levelIndex;

    /// <summary>
    /// Values here are internal to the level and are not serialized because they are private.
    /// </summary>
    private float t;
    private int nCandies;

    #region UI Elements

    /// <summary>
    /// Text and icons for the level instructions, one Transform per instruction kind.
    /// </summary>
    public TextMesh levelInstructions;
    public TextMesh powerupInstructions;

    // Instructions icons
    public Transform instructionsIconClues;
    public Transform instructionsIconIngredients;
    public Transform instructionsIconMoves;
    public Transform instructionsIconClearAll;
    public Transform instructionsIconChallenge;
    public Transform instructionsIconTime;

    // Win popup
    public Transform winPopupObjects;
    public Transform losePopupMovesObjects;
    public Transform losePopupTimeObjects;

    public BitmapText winPopupScoreText;
    public Renderer winPopupStar1;
    public Renderer winPopupStar2;
    public Renderer winPopupStar3;
    public Renderer loseMovesRetry;
    public Renderer loseMovesExit;
    public Renderer loseMovesContinue;
    public Renderer loseDefaultImage;
    public Renderer loseEggImage;
    public Renderer loseTimeRetry;
    public Renderer loseTimeExit;
    public Renderer loseTimeContinue;

    public Transform lose;
    public BitmapText lose_title;
    public BitmapText lose_continue;
    public BitmapText lose_time;
    public Renderer lose_back;
    public Renderer lose_yes;
    public Renderer lose_no;

    public Transform timeUp;
    public BitmapText timeUp_title;
    public TextMesh timeUp_tryAgain;
    public Renderer timeUp_back;
    public Renderer timeUp_retry;
    public BouncePopAnimationLossy shufflePopup;

    #endregion

    private string autosave;
    private string ext;
    public bool isWinLosePopup;
    private bool isNoLivesPopup;
    private float winLoseDelay;
    private bool star1activated;
    private bool star2activated;
    private bool star3activated;
    private bool isScoreOnly;
    private bool extraMoves;
    public bool isClearAllLevel;
    private bool twoElementCorr;
    private int margin;
    private bool isLevelWonAnim;

    /// <summary>
    /// Private int arrays start null until assigned.
    /// </summary>
    private int[] ingredientPos;

    private float nextClick;
    private int buttonID;   // ID of the button being held, if any.
    private Transform buttonDown;
    /// <summary>
    /// The bounce-back state is a transform and a start time, and MainMenu repeats the same fields.
    /// </summary>
    private Transform bounceBack;
    private float startBounceBack;

    // DRWOODSTOCK
    private int[] candyPos;

    private bool hasLevelStarted;
    private bool loadedFromAutosave;

    public bool stopBoosterText1;
    public bool stopBoosterText2;
    public bool stopBoosterText3;

    public float timerStart;
    private bool isMusicSetup;
    private bool hasUsedWoodstock;
    private bool tickRecalibrated;

    /// <summary>
    /// These start at -1, below any array index, so they are distinct from slot 0 before being set.
    /// </summary>
    private int basin1Index = -1;
    private int basin2Index = -1;
    private int basin3Index = -1;
    private int goal1 = -1;
    private int goal2 = -1;
    private int goal3 = -1;

    private bool suppressJellyUpdate;

    /// <summary>
    /// Timing values for the collection sound effect.
    /// </summary>
    private float SFXnextCollection;
    private float SFXdurationCollection;

    private int nextClueIndex;

    private bool triggerWoodstock;
    private bool checkInMidMove;   // Used to check if an extra move has just been used.
    private float nextPop0;
    private float nextPop1;
    private float nextPop2;
    private int loadedScore;

    private bool hasPlayedWinAnimation;
    private bool sugarDropShown;
    private float nextDateTimeCheck;

    private int buttonType;

    private bool isWoodstockAnimationPlaying;

    private int screenWidth;
    private bool isLocalized = false;

    public bool isLosePopup;
    private float losePopupStart;
    private int lastTime;
    private bool wasEggDropped;
    public bool isTimeUp;
    private int retryCount;
    private bool cantShuffle;
    public bool isWin;
    public bool isLose;
    private bool canAutosave;

    /// <summary>
    /// Public fields recording where a bot run ended: win point, score, seed and human moves.
    /// </summary>
    public bool isBotFinished;
    public int winAt;
    public int winScore;
    public int winSeed;
    public int winHumanMoves;

    public void BoughtWoodstock()
    {
    }
    
    public void AutoLose()
    {
    }
        
    public void EnableMusic(bool enable)
    {
    }
    
    public void PauseMusic(bool pause)
    {
    }
    
    /// <summary>
    /// Unity runs every active object's Awake before any Start, so setup here can happen before
    /// other components' Start runs.
    /// </summary>
    private void Awake()
    {
    }

    private void Start()
    {
    }
    
    private void LoadBackgroundTexture()
    {
    }

    private void DelayedLoadLevel()
    {
    }

    /// <summary>
    /// Unity calls this with true when the app pauses and with false when it resumes.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
    }

    private void AddBoosters()
    {
    }

    /// <summary>
    /// Three booster text steps, each paired with a public stopBoosterText flag of the same number.
    /// </summary>
    private void BoosterText1()
    {
    }
    
    private void BoosterText2()
    {
    }

    private void BoosterText3()
    {
    }

    public void EditorPlay()
    {
    }

    public void SetLevelInstructionText()
    {
    }
    
    public void SetupMusic(int musicIndex)
    {
    }

    public void TidyupMusic()
    {
    }

    private void ShutDownInstructionIcons()
    {
    }

    private void HideInstructions()
    {
    }

    public void ShufflePrompt()
    {
    }

    public void PowerUpPrompt(int index)
    {
    }

    public void SetMovesLeft(int n)
    {
    }

    private void UpdateMovesText()
    {
    }

    public void Pause(bool pause)
    {
    }

    public void SetObjectiveIcons()
    {
    }

    /// <summary>
    /// The slot index, the Objective kind, the current progress and the goal.
    /// </summary>
    private void SetNewObjective(int index, Objective type, int progress, int goal)
    {
    }

    private void ResetObjectiveIcons()
    {
    }

    public void SetJellyCount(int n)
    {
    }

    public void StartLevel()
    {
    }

    public void StartEditMode()
    {
    }

    /// <summary>
    /// Both jelly handlers receive the board cell as a Match3.Int2.
    /// </summary>
    public void JellyCleared(Match3.Int2 pos)
    {
    }
        
    public void JellyClearedSpecial(Match3.Int2 pos)
    {
    }
    
    private void JellyAnimation(Match3.Int2 pos)
    {
    }

    private void UpdateJelly()
    {
    }

    public void MoveCompleted()
    {
    }

    public void PowerupUsed()
    {
    }

    public void OnNextMoveBegin()
    {
    }

    /// <summary>
    /// The character sequence is split into phases 2 and 3, with a separate phase 2 for timed
    /// levels.
    /// </summary>
    private void DrWoodstockPhase2()
    {
    }

    private void DrWoodstockPhase3()
    {
    }

    public void WoodstockSubtractMoves()
    {
    }

    public void CandyRemoved(int index)
    {
    }

    /// <summary>
    /// The data is passed by ref, so the method may also replace the caller's LevelData variable.
    /// </summary>
    public void SetData(ref LevelData newData)
    {
    }

    /// <summary>
    /// Receives two indices, unlike CandyRemoved, which receives one.
    /// </summary>
    public void SpecialCandyRemoved(int i1, int i2)
    {
    }

    private void PopTextAt(int index, float delay)
    {
    }

    public void IngredientCollected(int index)
    {
    }
    
    private void RebuildObjective1()
    {
    }

    public void SetScore(int newScore)
    {
    }

    public void NewLevelLoaded()
    {
    }

    private void HideWinLosePopup()
    {
    }
    
    private void DrWoodstockTimePhase2()
    {
    }
    
    /// <summary>
    /// Unity calls this once per frame while the component is enabled.
    /// </summary>
    private void Update()
    {
    }
        
    public void SelectButton(int type)
    {
    }
        
    public void ReleaseButton()
    {
    }
            
    private void EnableGame()
    {
    }
    
    public void ExtraMovesAdded()
    {
    }

    public void ExtraTimeAdded()
    {
    }
    
    private void CheckOrientation()
    {
    }

    public void ChangeOrientation()
    {
    }

    public void Lose()
    {
    }
    
    public void EggDropped()
    {
    }

    public void CancelTryAgain()
    {
    }

    private void ShowTimeUpPopup()
    {
    }
    
    private void ShowLosePopup()
    {
    }

    private void UpdateLosePopup()
    {
    }
    
    private void UpdateTimeUpPopup()
    {
    }
    
    private void ExitLevel()
    {
    }

    public void RetryLevel()
    {
    }

    private void LoseClose()
    {
    }

    private void ReleaseButton2()
    {
    }

    private void UpdateBounceBack()
    {
    }

    /// <summary>
    /// The margin2 parameter defaults to 0, so a plain call uses no extra margin.
    /// </summary>
    private void CheckMouseDown(Renderer button, int margin2 = 0)
    {
    }

    private void SelectButton2(Renderer button)
    {
    }

    public void CantShuffle()
    {
    }
        
    private void HideAllWinLosePopupAssets()
    {
    }
        
    public void Win()
    {
    }

    private void SetTextBkg(TextMesh textMesh, string str)
    {
    }

    public void ShowWinLosePopup()
    {
    }

    private void ShowNoLivesPopup()
    {
    }

    public void Save()
    {
    }

    /// <summary>
    /// Two overloads: one takes no argument and one takes an explicit file name.
    /// </summary>
    public void Load()
    {
    }

    public void Load(string filename) {
    }

    /// <summary>
    /// The four parameters come in the same order as the public winAt, winScore, winSeed and
    /// winHumanMoves fields.
    /// </summary>
    public void BotFinished(int winAt0, int winScore0, int winSeed0, int winHumanMoves0) {
    }
    
    public void StartBot() {
    }
}
