/*
 * A class whose members are all static, so one process-wide copy of the profile is shared by every
 * caller with no instance needed. It holds counters, flags, two private int arrays and two private
 * dictionaries. Its static methods take or change that state. It draws on XML serialization, iOS
 * UIKit bindings and the Server types.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using U3DXT.iOS.Native.UIKit;
using ServerNamespace;

public class PlayerProfile
{
	/// <summary>
	/// SERVER_VERSION starts as the string "-1" and CURRENT_VERSION starts null. Both are public
	/// and writable, so any code can reassign them.
	/// </summary>
	public static string SERVER_VERSION = "-1";
	public static string CURRENT_VERSION = null;
	public static bool isPlayingLastLevel;
	public static int progress;
	public static int nPowerup1;
	public static int nPowerup2;
	public static int nPowerup3;
	public static int nPowerup4;
	public static int nBooster1;
	public static int nBooster2;
	public static int nBooster3;
	public static bool hasBeenLoaded;
	public static int nLives;
	/// <summary>
	/// MAX_LIVES (5) and LIVES_PESTER (10) are mutable statics, not constants, so a runtime change
	/// is seen everywhere at once.
	/// </summary>
	public static int MAX_LIVES = 5;
	public static int LIVES_PESTER = 10;
	public static string languagePrefix;
	public static int musicVolume;
	public static int soundVolume;
	public static int premiumCurrency;
	public static int movesUntilNextCookie;
	public static int movesUntilNextCostume;
	public static int costumeProgress;
	public static int costumeIndex;
	public static int proverbIndex;
	public static int blockerLevel;
	public static int notify;
	public static int blockerProgress;
	public static int lastBlockerProgress;
	/// <summary>
	/// With no initializer, MAX_LEVEL and MIN_LEVEL start at 0 until assigned.
	/// </summary>
	public static int MAX_LEVEL;
	public static int MIN_LEVEL;
	public static int MAX_COOKIES = 1;
	public static int lastMaxLevel;
	
	public static bool booster1;
	public static bool booster2;
	public static bool booster3;
	public static bool mapBlockerCleared;
	public static int nCookiesCollected;
	public static int ratingsNextLevel;
	public static int ratingsDontAsk;
	public static int ratingsHasRated;
	/// <summary>
	/// The respawn fields are private, so only methods of this class can read or write them.
	/// </summary>
	private static int respawn1;
	private static int respawn2;
	private static int respawn3;
	private static int respawn4;
	private static int respawn5;
	// respawn4: time of last lives check (to have doubling during weekend)

	private static int[] stars;
	/// <summary>
	/// Both int arrays start null, so indexing either one before it is assigned throws a
	/// NullReferenceException.
	/// </summary>
	private static int[] topScore;
	/// <summary>
	/// These watched and saved markers are ints, while WatchedIntro and WatchedCostume take a bool.
	/// </summary>
	public static int hasWatchedIntro;
	public static int hasWatchedCostume;
	public static int hasSavedGame;
	
	// Demo
	public static bool isTutorial;
	/// <summary>
	/// Like every static bool here, these flags start false.
	/// </summary>
	public static bool autoWin;
	public static bool autoLose;
	public static bool isLocalizationEnabled;
	public static bool useFakeFriends;
	public static bool showLevelFilename;
	
	public static bool isLocked;
	public static bool wasLocked;
	
	public static bool isAssistActivated;
	public static bool pesterLives;
	
	public static int showFacebookPrompt;
	public static int nextFacebookPrompt;
	public static int hasEverLoggedIntoFacebook;
	
	public static int itemSpike;
	public static int itemWoodstock;
	
	public static int abTestingGroup;
	public static int abTestingGroup2;
	
	public static string version;
	public static string vDLC;
	
	public static bool ou;
	public static bool od;
	public static bool ol;
	public static bool or;
	
	/// <summary>
	/// dpi, screenDim and cameraScale start at 0f until assigned.
	/// </summary>
	public static float dpi;
	public static float screenDim;
	public static float cameraScale;
	
	public static int failCount;
	public static int maxFailCount;
	public static int videoFails;
	public static int clipboards;
	public static int monetizationModel;
	public static int nVideosPerClue;
	public static int nVideosTotal;
	
	public static int nTotalLaunch;
	
	public static void SaveStars()
	{
	}
	
	public static void SetProgress(int newProgress)
	{
	}
	
	public static void LoadStars()
	{
	}
	
	public static void WriteStarAt(int index, int iStarValue, int iScoreValue)
	{
	}
	
	public static void Load()
	{
	}

	
	public static void ResendPester()
	{
	}
	
	public static void SetMaxCookies()
	{
	}
	
	public static void ResetGame()
	{
	}
	
	public static void LoggedIntoFacebook()
	{
	}
	
	public static void LockAll()
	{
	}
	
	public static void UnlockAll()
	{
	}
	
	/// <summary>
	/// With the default, a bare WatchedIntro() call passes true.
	/// </summary>
	public static void WatchedIntro(bool watched = true)
	{
	}
	
	public static void WatchedCostume(bool watched = true)
	{
	}
	
	/// <summary>
	/// onlyReplaceEmpty defaults to false, so a four-argument call is needed to request that mode.
	/// </summary>
	public static void SetStarValue(int index, int nStars, int nTopScore, bool onlyReplaceEmpty = false)
	{
	}
	
	public static void SetNextFacebookPrompt()
	{
	}
	
	public static void CompletedLevel(int index, int nStars, int nScore)
	{
	}
	
	public static void AddPowerup(int i, int n)
	{
	}
	
	public static void AddBooster(int i, int n)
	{
	}
	
	public static void LifeLost()
	{
	}
	
	public static void LifeGained()
	{
	}
	
	// 	Called at start of level.
	public static void CheckLives()
	{
	}
	
	private static void SetNextRespawn()
	{
	}
	
	public static void SetNextClue()
	{
	}
	
	public static void PesterPlayer()
	{
	}
	
	public static void StopPester()
	{
	}
	
	public static void SetNextBlockerLevel()
	{
	}
	
	public static void SetFirstClue()
	{
	}
	
	public static void AddFoundClues(int nClues)
	{
	}
	
	private static void EnableNotifications(bool enable)
	{
	}
	
	public static void RestoreLives()
	{
	}
	
	public static void SetLocalization(string prefix)
	{
	}
	
	public static void SetMusicVolume(int newVolume)
	{
	}
	
	public static void SetSoundVolume(int newVolume)
	{
	}
	
	public static void AddCurrency(int delta)
	{
	}
	
	public static void FortuneCookieSpawned()
	{
	}
	
	public static void FortuneCookieOpened()
	{
	}
	
	public static void ReachedCookieCap()
	{
	}
	
	public static void CostumeSpawned()
	{
	}
	
	public static void CostumeCollected()
	{
	}
	
	public static void CostumeUsed()
	{
	}
	
	public static void MoveCompleted()
	{
	}
	
	// Called when leaving a level normally (e.g. pressing clock) - 
	// Does not apply when player lost a life or when the level fails in general.
	public static void ExitingLevel()
	{
	}
	
	public static void AddReward(int reward)
	{
	}
	
	public static void ToggleNotify()
	{
	}
	
	public static void SetBlockerProgress(int newBlockerProgress)
	{
	}
	
	public static void AnchorBlockerProgress()
	{
	}
	
	
	/// <summary>
	/// The method returns nothing itself, and its results come back through level, score and stars.
	/// Because these are ref parameters, callers must pass variables that are already assigned.
	/// </summary>
	public static void ExtractPublicData(
		string publicData, 
		int nbLvl, int iLvl, 
		ref int level, 
		ref int score, 
		ref int stars)
	{
	}
	
	/// <summary>
	/// The files arrive as a dictionary keyed by string, with raw byte arrays as values, beside a
	/// version string.
	/// </summary>
	public static void GetDLCSuccess(string DLCVersion, Dictionary<string, byte[]> DLCFiles)
	{
	}
	
	/// <summary>
	/// dm and dn have no initializer, so they stay null until assigned.
	/// </summary>
	private static Dictionary<string, int> dm;
	private static Dictionary<string, int> dn;

	/// <summary>
	/// connectionInfo defaults to the empty string, so callers may pass only the two status values
	/// from Server.
	/// </summary>
	public static void GetConnectionInfo(
		Server.ConnectionStatus connectionStatus, 
		Server.TransactionStatus transactionStatus, 
		string connectionInfo = "")
	{
	}
}
