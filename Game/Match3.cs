/*
 * Board component whose cells are private rectangular arrays of the nested Candy and CandyMask
 * classes, addressed by the nested Int2 class. Many per-cell methods share the del signature, so
 * they can be handed to ArrayFcn. Unity calls Awake, then Start, then Update every frame. The
 * MainState and InputMode fields hold the current board phase and input mode, and many private
 * timing, bot and effect fields are state shared among the methods. Asset references and counts
 * are public fields that can be set in the Inspector.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Board controller whose grid is two parallel 2D arrays, one for candies and one for masks.
/// </summary>
public class Match3 : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every Match3 instance and survives scene loads; it starts
	/// at 0.
	/// </summary>
	static float woodstockScoreBonus = 0;
	//debug stuff
	public GUIStyle debugSty;
	public int debugSeed;
	public bool debugCascade;
	/// <summary>
	/// Private fields from here on are not serialized by Unity, so each starts as 0, false or null
	/// until code assigns it.
	/// </summary>
	private float MAX_DISP;
	private float SWAP_THRESH;
	private float SWAP_DURATION;
	private float MAX_QUEUE_TIME;
	private float vOffset;
	private int screenHeight;
	private int screenWidth;
	private float uiScale;

	public LevelStateMachine level;
	public InGameButtons	inGameButtons;
	public RowColumnAssistant rowColAssist;
	public Transform	background;	//level background (furniture etcetera)
	public Transform	levelObjects;	//level things (stars, characters
	public GameObject	levelEditor;
	/// <summary>
	/// Reference type, so two array cells can hold the same Candy object and a change made through
	/// one is seen through the other; every field is public and mutable.
	/// </summary>
	public class Candy	//stuff that appears when candy is spawned, not when array is created!
	{
		/// <summary>
		/// Both CandyType fields default to None, the enum's zero value.
		/// </summary>
		public CandyType	type;
		public CandyType	seedType;
		public CandyModifier	modifier;
		public bool		hMatch;
		public bool		vMatch;
		public bool		lMatch;
		public bool		destroyThis;
		public bool		destroySpecial;
		public bool		protectThis;
		public GameObject	obj;
		public float		score;
		public bool		isMoving;
		public bool		lMatchSet;
		public bool		isBelowBlocker;
		public bool		matchNearby;
		public bool		blastNearby;
		public bool		hasMoved;
		public bool		hasSwapped;
		public bool		hasEverMoved;
		public float		deathDelay;
		public bool		overrideSeed;
		public bool		isPainted;
		public bool		animateOnAwake;
		public bool		isBooster;
		public void ResetProperties()
		{
		}
	}

	/// <summary>
	/// portalAbove and portalBelow are Int2 references kept beside the isPortalAbove and
	/// isPortalBelow flags; each stays null unless assigned, independently of its flag.
	/// </summary>
	public class CandyMask	//stuff that appears whan mask is spawned, not when array is created!
	{
		public MaskType		type;
		public GameObject	obj;
		public bool		isPortalAbove;
		public Int2		portalAbove;
		public bool		isPortalBelow;
		public Int2		portalBelow;
		public bool		isExit;
		public bool		isSpawnPoint;
		public bool		canSpawnIngredients;
		public bool		canSpawnGobstoppers;
		public bool		canSpawnGobstoppers100;
		public bool		canSpawnCookies;
		public bool		canSpawnMarshmallows;
		public bool		canSpawnEggs;
		public bool		canSpawnBombs;
		public bool		isHighlighted;
		public int		spawnOffset;
		public void ResetProperties()
		{
		}
	}

	public void SetIsClearAll(bool isClearAll)
	{
	}

	/// <summary>
	/// Rectangular arrays, so GetLength(0) and GetLength(1) give the two dimensions; each array is
	/// null until allocated, and its cells are null until filled, since Candy and CandyMask are
	/// classes.
	/// </summary>
	private Candy[,]	array;
	private CandyMask[,]	mask;

	public UnityEngine.Object candyDummy;
	public UnityEngine.Object candyDestroyer;
	public UnityEngine.Object squareBlast;
	public UnityEngine.Object squareBlastBig;
	public UnityEngine.Object flameJet;
	public UnityEngine.Object flameJet2;
	public UnityEngine.Object flameJetHit;
	public UnityEngine.Object joeCoolParticles;
	public UnityEngine.Object trailFX;
	public UnityEngine.Object silverFoilFX;
	public UnityEngine.Object goldFoilFX;
	public UnityEngine.Object iceFX;
	public UnityEngine.Object eggFX;
	public UnityEngine.Object fortuneCookieFX;
	public UnityEngine.Object cookieFX;
	public UnityEngine.Object cookieFX2;
	public UnityEngine.Object cookieFX3;

	public UnityEngine.Object[] candyModels;
	public UnityEngine.Object[] extraGlowModels;
	public UnityEngine.Object[] gridModels;
	public UnityEngine.Object[] gridModels2;
	public UnityEngine.Object[] gridCellModels;
	public UnityEngine.Object[] powerUpModels;
	public UnityEngine.Object[] costumeModels;

	public AnimationManager animFlyingAce;
	public AnimationManager animSuperSnoopy;
	public AnimationManager animJoeCool;
	public AnimationManager animLucyPounder;
	public AnimationManager animLinusBlanket;
	public AnimationManager animCBFastball;
	public AnimationManager animSuperRed;
	public AnimationManager animSuperOrange;
	public AnimationManager animSuperYellow;
	public AnimationManager animSuperGreen;
	public AnimationManager animSuperBlue;
	public AnimationManager animSuperPurple;
	public AnimationManager animLose;

	public UnityEngine.Object[] levelEditorModels;
	public UnityEngine.Object pawPrint;
	public UnityEngine.GameObject[] glowCandies;
	public float[] glowCandyScale;
	public int nX;
	public int nY;
	public int nMoves;
	public Material glowMaterial;
	private Int2 selected;
	private Int2 swap;
	private bool isSwapH;
	public bool canSelect;
	private bool isCursorHot;
	private float selectedAt;
	private float releasedAt;
	public AudioSource wobbleSound;
	private float targetScore;
	private int[]		nCandies;
	private CandyType	targetType;
	private bool		splitter;
	private bool		updateGobstoppers;
	/// <summary>
	/// ArrayList stores elements as object, so every read needs a cast, and a wrong element type
	/// shows up only at run time when the cast fails.
	/// </summary>
	private ArrayList	spawnPoints;
	private ArrayList	exitPoints;
	private ArrayList	chocolatePath;
	private ArrayList	allMoves;
	private float[] 	botMoves;
	private bool[]		splitterRow;
	private Int2[]		suggestedSwap;
	private Int2[]		suggestedSwap2;
	private float		glowStart;
	private float		glowFrequency;
	private float		glowTipDelay;
	private float		glowLambda;
	private bool		reverseSearch;
	private bool		reverseSearch2;
	private int		nIngredients;
	private int		nChocolate;
	private int[]		ingredientsSpawned;
	private int[]		powerUp1;
	private int[]		powerUp2;
	private int[]		powerUp3;
	private int[]		powerUp4;
	private bool		bombTriggered;
	/// <summary>
	/// None is 0 and is therefore the starting value of state.
	/// </summary>
	public enum MainState {None, CheckArray, Cascade}
	private MainState state;
	private float		nextArrayCheck;
	private float		nextCascadeStep;
	public bool		isLevelEditor;
	private bool		wasChocolateCleared;
	private bool		isPortrait;
	/// <summary>
	/// Default is 0, the value of a fresh inputMode unless the Inspector stores another; the four
	/// Powerup values take 1 to 4 and PreGame takes 5.
	/// </summary>
	public enum InputMode {Default, Powerup1, Powerup2, Powerup3, Powerup4, PreGame}
	public InputMode	inputMode;
	private bool		dontDestroyThings;
	private bool		isClearAllLevel;
	public Tutorial		tutorial;
	public bool		isTutorial;
	public UnityEngine.Object	floatingScore;
	/// <summary>
	/// These SFX fields come in next and duration pairs for each sound name; SFXnextSnowflake
	/// further down is the one next field without a duration partner.
	/// </summary>
	private float		SFXmatch3duration;
	private float		SFXmatch4duration;
	private float		SFXmatch5duration;
	private float		SFXmatchTLduration;
	private float		SFXnextMatch3;
	private float		SFXnextMatch4;
	private float		SFXnextMatch5;
	private float		SFXnextMatchTL;
	private float		SFXnextStriped;
	private float		SFXdurationStriped;
	private float		SFXnextPopping;
	private float		SFXdurationPopping;
	private float		SFXnextPopping2;
	private float		SFXdurationPopping2;
	private float		SFXnextCollection;
	private float		SFXdurationCollection;
	private float		SFXnextIce;
	private float		SFXdurationIce;
	private float		SFXnextDough;
	private float		SFXdurationDough;
	private float		SFXnextIngredientDrop;
	private float		SFXdurationIngredientDrop;
	private float		nextBotMove;
	private bool		botWaitForFrame;
	private float		nextScramble;
	private bool		isSlowBotPaused;
	private bool		isIncrementSlowBot;
	private int		nCallsToUpdateState;
	private int		cascadeCount;
	private GameObject	selectedCandyModel;
	private bool		isQueuedSelection;
	private bool		forceQueuedSelection;
	public Material		selectedCandyMaterial;
	private Int2		queuedPos;
	private float		queuedAt;
	private bool		moveSuggestionFound;
	private float		lastGlowScale;
	//Bot stuff
	public bool		isBot;
	private int		nBotMoves;
	private int		nBotMoves0;
	/// <summary>
	/// Public, so it is serialized and can be set in the Inspector, unlike the private bot counters
	/// around it.
	/// </summary>
	public bool		slowBot;
	private float		botStart;
	private int		botData_winAt;
	private bool		isMoveHuman;
	private int		nHumanMoves;
	private string		botDebugStr;
	private int		testBotSeed;
	private bool		botStop;
	private int		currentBotSeed;
	private int		lastSeed;
	private float		nextInputAt;
	private bool		wasVStripeFired;
	private int		candyCount;
	private bool		isStripeCBombAnim;
	private float		powerupDelta;
	private float		cBombDelay;
	private float		nextCBombDelay;
	private ArrayList	stripes;
	private Int2		posCBomb;
	private Int2		colourBombPos;
	private int		nRandomColours;
	private int		trueSeed;
	private bool		useRandomSeed;
	private float		colourBombDelay;
	private bool		colourBombJelly;
	private float		SFXnextSnowflake;
	private float		lastBoardRedraw;
	private bool		hasSpawnedFortuneCookie;
	private bool		hasSpawnedCostumeBox;
	private int		costumeSet;
	private int[]		costumes;
	private int[]		tmpTable;
	private int		costumeIndex;
	public PackedImage	packedImage;
	private Int2		powerUpPos2;
	private Int2		premiumPos1;
	private bool		areCandiesShaking;
	private Int2		powerUpPos;
	private float		nextSuggestion;
	private int		cleanUpCount;
	private bool		wasMoveMade;
	private Int2		lastChocolatePos;
	private Int2		trueLastChocolatePos;
	private Int2		bestChocolatePos;
	private float		bestChocolateWeight;
	private bool		footDir;
	private float		pawTheta;
	private bool		pawSplit;
	private Int2		bestNearbyChocolate;
	private bool		isEditorGame;
	private bool		isLevelFinished;
	private float		stripeSpeed;
	private float		stripeSpeed2;
	private Int2		rowBlast2Pos;
	private float		nextMoveToAt;
	public bool		isLevelWonAnimation;
	private bool		specialCandyFound;
	private int		levelWonPhase;
	private int		debugInt;
	private int		MAX_TEST_ARRAYS;
	public bool		hasShuffled;
	private bool		forceCascadeNextMove;
	private float		waitUntilCascade;
	private bool		cheatMode1;
	private bool		cheatMode2;

	/// <summary>
	/// Unity calls Awake once when the object loads, before Start on this component and before the
	/// first Update.
	/// </summary>
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void SetupScreen()
	{
	}

	private void Update()
	{
	}

	public void Scramble()
	{
	}

	public void ScrambleAnimation(Int2 pos)
	{
	}

	public void PauseSlowBot(bool pause)
	{
	}

	public void IncrementSlowBot()
	{
	}

	private void UpdateSlowBot()
	{
	}

	public void LockColours()
	{
	}

	private void LockColour(Int2 pos)
	{
	}

	private void UpdateState()
	{
	}

	public void StartCascade()
	{
	}

	private void FindAllMoves()
	{
	}

	private void FindAllHMatch(Int2 pos)
	{
	}

	private void FindAllVMatch(Int2 pos)
	{
	}

	private void FindAllSpecial(Int2 pos)
	{
	}

	private void AddExtraGlow(Int2 pos, Transform parent)
	{
	}

	private void CreateSelectedCandy(Int2 pos)
	{
	}

	private void DestroyGlowingCandy()
	{
	}

	private void Reshuffle()
	{
	}

	private void UnMarkDestroyThis(Int2 pos)
	{
	}

	private void UpdateDragCandy()
	{
	}

	private void UpdateGlowCandy()
	{
	}

	public void ResetBrush()
	{
	}

	private void ResetBrushFcn(Int2 pos)
	{
	}

	public void SetBotDataWin(int moveNumber)
	{
	}

	private void ResetBotData()
	{
	}

	private void BotMove()
	{
	}

	public void SetupBotMoves(int N, int botSeed)
	{
	}

	public void SetupBotMoves(int N)
	{
	}

	public void ResetBotSeed()
	{
	}

	public void StopBot()
	{
	}

	public void RunBot(int N)
	{
	}

	public void RunBot(int N, bool isSlowBot)
	{
	}

	public void SetInputMode(InputMode mode)
	{
	}

	public void Freeze(Int2 pos)
	{
	}

	public void UnFreeze(Int2 pos)
	{
	}

	/// <summary>
	/// Callers that leave out delay get 0.05f, which the compiler writes in at each call site.
	/// </summary>
	private void CreateFloatingScore(Int2 pos, int value, CandyType type, float delay = 0.05f)
	{
	}

	private void CheckInput()
	{
	}

	private void SetupArray()
	{
	}

	private void CreateCandy(Int2 pos)
	{
	}

	private void CreateSpecialCandy(Int2 pos, CandyModifier modifier)
	{
	}

	private void SetNextArrayCheck(float t)
	{
	}

	private void ResetDeathDelay(Int2 pos)
	{
	}

	private void CheckDrag()
	{
	}

	private void CheckArray()
	{
	}

	private void PlayCBombAnim(CandyType type)
	{
	}

	private void PlayCBombAnim(CandyType type, bool spawnFX)
	{
	}

	private void CBombStripe(CandyType type)
	{
	}

	private void CBombStripePhase1()
	{
	}

	private void CBombStripePhase2()
	{
	}

	private void CBombStripePhase3()
	{
	}

	private void CBombStripePhase4()
	{
	}

	public void RandomizeArray()
	{
	}

	public void RandomizeArray(int seed, int nColours)
	{
	}

	private void RemoveSeed()
	{
	}

	private void StoreStableSeed(Int2 pos)
	{
	}

	private void RandomizeCandy(Int2 pos)
	{
	}

	public void ArrBreakMatches()
	{
	}

	private void ColourBombJellyCorrection()
	{
	}

	private void SwapElements(Int2 pos1, Int2 pos2)
	{
	}

	private void MarkHMatch(Int2 pos, int n, bool result)
	{
	}

	private void MarkVMatch(Int2 pos, int n, bool result)
	{
	}

	private void MarkNearbyCells(Int2 pos)
	{
	}

	private void MarkNearbyCells2(Int2 pos)
	{
	}

	private void SearchAndTrigger()
	{
	}

	private void DestroyCandy(Int2 pos)
	{
	}

	private void IceBombBlast(Int2 pos)
	{
	}

	private void BoardBombBlast(Int2 pos)
	{
	}

	public void RedrawBoard()
	{
	}

	private void DestructionFX(Int2 pos)
	{
	}

	private void ResetSpawnOffset()
	{
	}

	private void SpawnRandomIngredient(Int2 pos)
	{
	}

	private void RandomizeCostumeSet()
	{
	}

	private void CollectableRemoved(Int2 pos)
	{
	}

	public void ActivatePowerUp1()
	{
	}

	public void ActivatePowerUp2() //FLAME
	{
	}

	private void ActivatePowerUp2_Phase2()
	{
	}

	private void ActivatePowerUp2_Phase3()
	{
	}

	public void ActivatePowerUp3() //ULTIMATE COMBO
	{
	}

	private void ActivatePowerUp4() //SWAP
	{
	}

	public void PremiumPowerUp1(Int2 pos)
	{
	}
	
	private void PremiumPowerUp1_Phase2()
	{
	}

	private void StopShakingCandies(Int2 pos)
	{
	}

	private void ShakeCandy(Int2 pos, float delay, bool result)
	{
	}

	private void PremiumPowerUp2(Int2 pos)
	{
	}

	private void PremiumPowerUp2_Phase2()
	{
	}

	public void PremiumPowerUp3(Int2 pos)
	{
	}

	private void PremiumPowerUp3_Phase2()
	{
	}

	private void PremiumPowerUp4(Int2 pos, Int2 pos2)
	{
	}

	/// <summary>
	/// delay defaults to 0; the three PremiumBooster methods share this signature.
	/// </summary>
	public void PremiumBooster1(float delay = 0f)
	{
	}

	public void PremiumBooster2(float delay = 0f)
	{
	}

	public void PremiumBooster3(float delay = 0f)
	{
	}

	private void TidyUpPhase()
	{
	}

	private void CheckChocolate()
	{
	}

	private void SpawnChocolateV2()
	{
	}

	private void SpawnChocolate()
	{
	}

	private void FindLastChocolatePos()
	{
	}

	private void CalcChocolateWeights(Int2 pos)
	{
	}

	public void EnableInput(bool enable)
	{
	}

	public void EnableInput(bool enable, bool newIsEditorGame)
	{
	}

	public void LevelFinished()
	{
	}

	public void LevelFinished(bool result)
	{
	}

	private void ClearWaypoints(Int2 pos)
	{
	}

	/// <summary>
	/// The four SetCandyPos overloads take the target as a Vector3 or as an Int2, each with or
	/// without isTeleport; C# chooses by argument type, and because Int2 has no conversion to
	/// Vector3, an Int2 target always reaches one of the Int2 versions.
	/// </summary>
	private void SetCandyPos(Int2 pos, Vector3 xyz)
	{
	}

	private void SetCandyPos(Int2 pos, Vector3 xyz, bool isTeleport)
	{
	}

	private void SetCandyPos(Int2 pos, Int2 newPos)
	{
	}

	private void SetCandyPos(Int2 pos, Int2 newPos, bool isTeleport)
	{
	}

	private void SetCandyPos2(Int2 pos, Int2 newPos)
	{
	}

	private void SetCandyPos3(Int2 pos, Int2 newPos)
	{
	}

	private void TeleportCandy(Int2 pos, Int2 newPos)
	{
	}

	/// <summary>
	/// Any void method taking a single Int2, such as RemoveProtection, ResetArray or
	/// CascadeFinished, converts to del and can be passed to ArrayFcn by name.
	/// </summary>
	private delegate void	del(Int2 pos);
	/// <summary>
	/// redel takes an Int2 and returns bool; topdel also takes a bool argument.
	/// </summary>
	private delegate bool	redel(Int2 pos);
	private delegate bool	topdel(Int2 pos, bool result);

	private void ArrayFcn(del fcn)
	{
	}

	private void RemoveProtection(Int2 pos)
	{
	}

	private void ResetArray(Int2 pos)
	{
	}

	private void CascadeFinished(Int2 pos)
	{
	}

	private void UnTagArray(Int2 pos)
	{
	}

	private void UnTagArrayVH(Int2 pos)
	{
	}

	private void CostumeContainerOpened(Int2 pos)
	{
	}

	private void SignpostTutorial()
	{
	}

	public void EndSignpostTutorial()
	{
	}

	private void FortuneCookieOpened(Int2 pos)
	{
	}

	private void CookieBlast(Int2 blastPos, float delay)
	{
	}

	private void ColumnBlastFX(Int2 pos)
	{
	}

	private void ColumnBlastFX2(Int2 pos)
	{
	}

	private void RowBlastFX(Int2 pos)
	{
	}

	private void RowBlastFX2(Int2 pos)
	{
	}

	private void RowBlastFX2_2()
	{
	}

	private void RowBlastFX2_3()
	{
	}
	
	private void SetNextMoveToAt(float t)
	{
	}

	private void AnimPause(Int2 pos)
	{
	}

	private void AnimPause(Int2 pos, float startTime)
	{
	}

	private void SetMajorityTarget()
	{
	}

	private void AnchorCandies(Int2 pos)
	{
	}

	private void AnchorCandies2(Int2 pos)
	{
	}

	public void ReAnchorCandies()
	{
	}

	public void ReAnchorCandies2()
	{
	}

	public void HighlightCells(Int2[] positions)
	{
	}

	public void UnHighlightCells()
	{
	}

	private void UnHighlightCell(Int2 pos)
	{
	}

	private void BlastAnimation(Int2 blastPos, bool isBigBlast)
	{
	}

	private void BlastAnimation(Int2 blastPos, bool isBigBlast, bool showBlastParticles)
	{
	}

	private void MarshmallowFX(Int2 pos)
	{
	}

	public void SetNextSuggestion(float newTime)
	{
	}

	/// <summary>
	/// delay defaults to 0 when the caller leaves it out.
	/// </summary>
	private void CreateCandyModel(Int2 pos, float delay = 0f)
	{
	}

	private void CreateMaskModel(Int2 pos)
	{
	}

	private void SpawnBorderModel(Int2 pos, Int2 parentPos, int index)
	{
	}

	private void SpawnBorderModel(Int2 pos, Int2 parentPos, int index, float zOffset)
	{
	}

	private void SpawnBorderModelOld(Int2 pos, Int2 parentPos, int index, float theta)
	{
	}

	private void CreateEdge(Int2 pos)
	{
	}

	private void CreateEdgeOld2(Int2 pos)
	{
	}

	private void CreateEdgeOld(Int2 pos)
	{
	}

	private void CreateMaskDummy(Int2 pos)
	{
	}

	/// <summary>
	/// Values take ints from 0 in declaration order, with None as 0; inserting a value in the
	/// middle renumbers every later one, which changes any value stored or compared as an int.
	/// </summary>
	public enum MaskType
	{
		None,
		Jelly1, Jelly2,
		Boundary, BoundaryFallThrough,
		Ice, IceJelly1, IceJelly2, 
	}

	/// <summary>
	/// None is 0, so default(CandyType) and every cell of a freshly allocated CandyType array read
	/// None; Red through Purple run from 1 to 6.
	/// </summary>
	public enum CandyType
	{
		None,
		Red, Orange, Yellow, Green, Blue, Purple
	}

	/// <summary>
	/// By declaration order None is 0 and SugarCube is 31; some states come as base and Triggered
	/// pairs, for example IceBomb 20 and IceBombTriggered 21, BoardBomb 25 and BoardBombTriggered
	/// 26, Marshmallow 29 and MarshmallowTriggered 30.
	/// </summary>
	public enum CandyModifier
	{
		None,
		HStriped, VStriped, Wrapped,
		SmallBomb, BigBomb,
		JellyFish,
		ColourBomb, ColourBombWrapped,
		Gobstopper, PawPrint, Ingredient,
		Meringe, Locked, Liquorice,
		Collectable, Collectable2,
		EmptyCell,
		FortuneCookie,
		CostumeContainer,
		IceBomb, IceBombTriggered,
		Egg,
		Meringe2, Meringe3,
		BoardBomb, BoardBombTriggered,
		Wildcard,
		MetalWall,
		Marshmallow, MarshmallowTriggered,
		SugarCube
	}

	private void CountCandies(Int2 pos)
	{
	}

	public void LevelWonAnimation()
	{
	}

	private void LevelWonPhase1()
	{
	}

	private void LevelWonPhase3()
	{
	}

	private void LevelWonCascadeFinished()
	{
	}

	private void LevelWonPhase2()
	{
	}

	private void AddWoodstockScoreBonus()
	{
	}

	private void LevelWonPhase4()
	{
	}

	private void TriggerFirstSpecialCandy(Int2 pos)
	{
	}

	public void ResetLevel()
	{
	}

	private void DebugLoadTestArray()
	{
	}

	public void FinishLoadingLevel()
	{
	}

	public void ReDrawLevel()
	{
	}

	public void ReDrawLevel(bool result)
	{
	}
	
	private void RandomizeColumnSpeed()
	{
	}

	/// <summary>
	/// Value type holding two Int2 references; copying a Swap copies the references, so both copies
	/// point at the same Int2 objects. The : this() call sets pos1 and pos2 to null before the
	/// constructor body runs.
	/// </summary>
	public struct Swap
	{
		public Int2	pos1;
		public Int2	pos2;
		//constructor
		public Swap(Int2 a, Int2 b) : this()
		{
		}
	}

	private void CountCandyTypes(Int2 pos)
	{
	}

	private void CountCandyTypesOnLoad(Int2 pos)
	{
	}

	/// <summary>
	/// Class, not struct: an unassigned Int2 field is null, and each new Int2 is a separate object.
	/// With no Equals or == override, two Int2 with equal x and y compare unequal under ==. new
	/// Int2(1, 2) uses the int constructor.
	/// </summary>
	public class Int2
	{
		public int x;
		public int y;
		public Int2(int i, int j)
		{
		}

		/// <summary>
		/// Chosen whenever either argument is a float, for example new Int2(1.5f, 2), because int
		/// converts to float but float does not convert to int.
		/// </summary>
		public Int2(float a, float b)
		{
		}
	}

	private void DebugDelay()
	{
	}

	private void DebugMessage(string str)
	{
	}

	private void DebugFcn(Int2 pos)
	{
	}
	
	public void DebugCheatMode1(bool enable)
	{
	}

	public void DebugCheatMode2(bool enable)
	{
	}

	public void NextButton()
	{
	}

	public void PrevButton()
	{
	}

	public void ReloadButton()
	{
	}
}
