/*
 * Declares the game-wide manager, which derives from Manager<ManagedItem>, and three small helpers
 * it relies on: a wrapper around the U3DXT activity indicator and two UIAlertViewDelegate
 * subclasses that hold System.Action callbacks for OK and cancel. GameManager groups its members
 * by region: popups, local notifications, orientation, server save and load, social login with
 * friend, wall and help requests, sound effects, friend highscores, and purchases of bundles and
 * restores. Several flows keep their state in fields between calls. These include the pending data
 * strings and callback delegates of the server load flow, and the callbacks and busy flags of the
 * purchase and restore flows.
 */
using UnityEngine;
using System.Collections.Generic;
using U3DXT.iOS.Native.Foundation;
using U3DXT.iOS.Native.UIKit;
using ServerNamespace;

public class GenericActivityIndicator
{
    /// <summary>
    /// Hides the U3DXT helper behind a plain Show(message) and Hide() pair, so callers do not
    /// depend on the U3DXT type.
    /// </summary>
    private U3DXT.Helpers.ActivityIndicator m_activityIndicator;

    public void Show(string message)
    {
    }

    public void Hide()
    {
    }
}

public class AlertViewDelegate : UIAlertViewDelegate
{
    /// <summary>
    /// The callback is a public field as well as a constructor argument, so it can be replaced
    /// after the delegate is built.
    /// </summary>
    public System.Action OKCallback;

    public AlertViewDelegate(System.Action okCallback)
    {
    }

    public override void DidDismissWithButtonIndex(UIAlertView alertView, int buttonIndex)
    {
    }
}

public class YesNoPopupDelegate : UIAlertViewDelegate
{
    public System.Action OKCallback;
    public System.Action CancelCallback;

    /// <summary>
    /// The constructor takes the OK action first and the cancel action second, in the same order as
    /// the two fields.
    /// </summary>
    public YesNoPopupDelegate(System.Action okCallback, System.Action cancelCallback)
    {
    }

    /// <summary>
    /// Overrides two UIAlertViewDelegate hooks: Cancel for a system-driven cancel, and
    /// DidDismissWithButtonIndex, which receives the index of the tapped button.
    /// </summary>
    public override void Cancel(UIAlertView alertView)
    {
    }

    public override void DidDismissWithButtonIndex(UIAlertView alertView, int buttonIndex)
    {
    }
}

/// <summary>
/// Manager&lt;ManagedItem&gt; keeps one static instance slot per closed generic type, so
/// GameManager shares that slot with any other Manager&lt;ManagedItem&gt; subclass.
/// </summary>
public class GameManager : Manager<ManagedItem>
{
    public bool isProdBuild;
    
    public IAPStore androidStore;
    public SocialPublishData 		m_requestData;
	public SocialPublishData 		m_publishData;
    /// <summary>
    /// Both values are public and serialized, so the scene can change the save interval default of
    /// 5 and the starting timer of 0.
    /// </summary>
    public float                    m_saveTime = 5;
    public float                    m_currentSaveTimer = 0;
    
    private bool                    m_firstLaunch = false;

    public Texture2D m_defaultFacebookAvatar;
	/// <summary>
	/// An array of lists: the array and each of its slots start out null until they are allocated.
	/// </summary>
	public List<FriendPlayerData>[] 	m_friendsPlaying;

	public SocialPublishData		m_clueRequestData;
    /// <summary>
    /// Help request entries pair a friend id with that friend's level, as HelpRequestData defines.
    /// </summary>
    public List<HelpRequestData>    m_clueRequests;

    private bool m_isConnected;

    public FaceAtlas faceAtlas;
    private bool hasShownInterstitial;
    private GenericActivityIndicator m_activityIndicator;
    private ScreenOrientation lastOrientation;
    public bool isInBackground;

    public void GetDLC()
    {
    }

	public override void Init ()
	{
	}
    
    public void ShowInterstitial()
    {
    }

	void Update ()
	{
	}
	
	/// <summary>
	/// The okCallback parameter defaults to null, so callers can show an alert without passing a
	/// follow-up action.
	/// </summary>
	public void ShowAlertView (string title, string message, System.Action okCallback = null)
	{
	}

    /// <summary>
    /// Overload resolution example: ShowYesNoPopup(t, m) can bind only to the shorter overload, and
    /// ShowYesNoPopup(t, m, "Yes", "No") only to this one, because a string cannot convert to
    /// System.Action.
    /// </summary>
    public void ShowYesNoPopup(string title, string message, string yesButton, string noButton, System.Action okCallback = null, System.Action cancelCallback = null)
    {
    }

    public void ShowYesNoPopup(string title, string message, System.Action okCallback = null, System.Action cancelCallback = null)
    {
    }

    public void DismissLastPopup()
    {
    }

    #region Notifications
    /// <summary>
    /// The notification helpers and SetOrientation are static, so they can be called without a
    /// GameManager instance.
    /// </summary>
    public static void CancelAllLocalNotifications()
    {
    }

    public static void ClearLocalNotifications()
    {
    }

    /// <summary>
    /// The fireDate parameter is a System.DateTime, and hasAction defaults to true when left out.
    /// </summary>
    public static void SendNotification(string alertAction, string alertBody, System.DateTime fireDate, bool hasAction = true)
    {
    }
    #endregion

    #region Rotation

    public static void SetOrientation(ScreenOrientation newOrientation)
    {
    }

    #endregion

    #region Activity Indicator

    public void ShowActivityIndicator(string message)
    {
    }

    public void HideActivityIndicator()
    {
    }

    #endregion

    #region Save/Load

    /// <summary>
    /// Unity calls this with true when the app is paused or sent to the background, and with false
    /// when it resumes.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
    }

    /// <summary>
    /// The force parameter defaults to false, so a plain call is the unforced save.
    /// </summary>
    public void SaveGameOnServer(bool force = false)
    {
    }

    private void SaveGameDataSuccess(bool wasSuccessful)
    {
    }

    /// <summary>
    /// The server reports a connection status and a transaction status separately, and the detail
    /// string defaults to empty.
    /// </summary>
    private void GetConnectionInfo(Server.ConnectionStatus connectionStatus, Server.TransactionStatus transactionStatus, string connectionInfo = "")
    {
    }

    /// <summary>
    /// These fields live between calls in the load flow: one pending string each for header,
    /// private and game data, the requested social type, and success and failure delegates whose
    /// types match the parameters of LoadGameFromServer.
    /// </summary>
    bool isRestoring = false;
    string pendingHeaderData, pendingPrivateData, pendingGameData;
    SocialType savedSocialType;
    System.Action<string, int, int> LoadGameFromServerCallbackSuccess;
    System.Action<string> LoadGameFromServerCallbackFail;

    /// <summary>
    /// Both callbacks default to null, and the success type (string, int, int) matches
    /// LoadGameOnServerSuccess(version, level, premiumCurrency) further down.
    /// </summary>
    public void LoadGameFromServer(SocialType type = SocialType.FACEBOOK, System.Action<string, int, int> success = null, System.Action<string> failure = null, bool force = false)
    {
    }

    /// <summary>
    /// Each of the three download stages has a success handler taking (string data, uint res) and a
    /// connection-info handler with the same signature as GetConnectionInfo.
    /// </summary>
    private void GetHeaderDataSuccess(string data, uint res)
    {
    }


	private void GetHeaderDataConnectionInfo(Server.ConnectionStatus connectionStatus, Server.TransactionStatus transactionStatus, string connectionInfo = "")
	{
	}

    private void GetPrivateDataSuccess(string data, uint res)
    {
    }

    private void GetPrivateDataConnectionInfo(Server.ConnectionStatus connectionStatus, Server.TransactionStatus transactionStatus, string connectionInfo = "")
    {
    }

    private void GetGameDataSuccess(string data, uint res)
    {
    }

    private void GetGameDataConnectionInfo(Server.ConnectionStatus connectionStatus, Server.TransactionStatus transactionStatus, string connectionInfo = "")
    {
    }

	private void CheckDownloadedGameData()
	{
	}
	
    #endregion

    #region Level Loaded

    public override void OnLevelWasLoaded()
    {
    }

    #endregion

    #region Restore

    public void RestoreGame()
    {
    }

    public void CancelRestore()
    {
    }

    #endregion
    
    #region FRIENDS
    public void GetFriendsData(bool fake = false)
    {
    }

	public void GetFriendsSuccess (Dictionary<string, string> friends)
	{
	}


    /// <summary>
    /// A flag declared beside the friend methods and initialised to false.
    /// </summary>
    bool m_wasConnectedAtStart = false;

    private void AddFaceToMap(int level, string id)
    {
    }
    
    private void SetFacebookItemsEnabled(bool enabled)
    {
    }
    	
	public void SocialInitSuccess (SocialType type, bool connected)
	{
	}
	
	public void SocialInitFail (string error)
	{
	}

	public void SocialConnect (SocialType type)
	{
	}
	
	private void SocialConnectFail (SocialType type, string error)
	{
	}
	
    /// <summary>
    /// Both flags start false and sit next to SocialConnectSuccess.
    /// </summary>
    bool fbAppReached = false;
    bool isAlreadyConnectSuccess = false;

    private void SocialConnectSuccess(SocialType type)
    {
    }
    
	/// <summary>
	/// The parameters are the version string, the level reached and the premium currency amount, in
	/// that order.
	/// </summary>
	private void LoadGameOnServerSuccess (string version, int level, int premiumCurrency)
	{
	}

	private void LoadGameOnServerFail (string error)
	{
	}
		
	public void SocialDisconnect (SocialType type)
	{
	}
    #endregion FRIENDS

    #region FRIENDS REQUESTS
    
	private void GetFriendsRequestSuccess (bool canceled)
	{
	}

	private void GetFriendsRequestFail (string error)
	{
	}

	private void FriendsAvatarDownloaded()
	{
	}

	private void FriendsAtlasLoaded()
	{
	}

	/// <summary>
	/// Two string-to-string maps for the last received requests and the last validated requests,
	/// plus a public XML string for friend results.
	/// </summary>
	Dictionary<string, string> m_lastRequests;
	Dictionary<string, string> m_lastValidatedRequests;
	public string m_friendsResultsXML;

	/// <summary>
	/// The data parameter defaults to null, so a call may pass only the social type.
	/// </summary>
	public void SendRequest (SocialType type, SocialPublishData data = null)
	{
	}
			
	/// <summary>
	/// The list parameter holds the chosen friend IDs.
	/// </summary>
	private void SendRequestSuccess (bool cancelled, List<string> friends)
	{
	}

	private void SendRequestFail (string error)
	{
	}
	
	public void PublishOnWall (SocialType type, SocialPublishData data = null)
	{
	}
			
	private void PublishOnWallSuccess (bool cancelled)
	{
	}

	private void PublishOnWallFail (string error)
	{
	}

	/* Clue request */

	public void ShowHelpRequest(SocialType type = SocialType.FACEBOOK)
	{
	}

    /// <summary>
    /// Both follow-up steps take the SocialType, so the network chosen in ShowHelpRequest can
    /// travel through a login step.
    /// </summary>
    void ShowHelpRequestConnectSuccess(SocialType type) {
    }

    void ShowHelpRequestAfterLogin(SocialType type) {
    }
	
    private void SendHelpRequestFail (string error)
	{
	}

	/// <summary>
	/// Public and shaped like SendRequestSuccess, taking the cancelled flag and the list of chosen
	/// IDs.
	/// </summary>
	public void SendHelpRequests (bool cancelled, List<string> IDs)
	{
	}

	/// <summary>
	/// The result handlers for sending and validating help requests receive the friend count as a
	/// ushort, which ranges from 0 to 65535.
	/// </summary>
	private void SendHelpRequestSuccess (ushort numOfFriends)
	{
	}
    
	public void GetHelpRequests ()
	{
	}

	public void GetHelpRequestsSuccess (Dictionary<string, string> requests)
	{
	}

	/// <summary>
	/// Every argument is passed by ref, so the method can write up to three friend and text pairs
	/// back into the caller's variables.
	/// </summary>
	public void GetHelpRequestsData (ref SocialUserData friendData1, ref string requestText1, ref SocialUserData friendData2, ref string requestText2, ref SocialUserData friendData3, ref string requestText3)
	{
	}

	public void ValidateHelpRequests()
	{
	}

	private void ValidateHelpRequestsSuccess (ushort numOfFriends)
	{
	}

	public void GetValidatedHelpRequests ()
	{
	}

	public void GetValidatedHelpSuccess (Dictionary<string, string> helpRequests)
	{
	}

	/// <summary>
	/// The delete handlers report through a single bool success parameter.
	/// </summary>
	public void DeleteValidatedHelpRequests ()
	{
	}

	private void DeleteValidatedHelpSuccess (bool success)
	{
	}

	public void DeletePendingRequests ()
	{
	}

	private void DeletePendingRequestsSuccess (bool success)
	{
	}
    #endregion
    
    #region Sounds
    /// <summary>
    /// The delay defaults to 0. Every parameterless PlayXxxFX method below is a named entry point
    /// for one effect.
    /// </summary>
    public void PlayFXSound(string name, float delay = 0)
    {
    }
    /* SFX sound names */
    public void PlaySwapFX() {}
    public void PlayMatch3FX() {}
    public void PlaySwapBigFX() {}
    public void PlayMatch4FX() {}
    public void PlayMatchTLFX() {}
    public void PlayMatch5FX() {}
    public void PlayCollectionFX() {}
    public void PlayIllegalMoveFX() {}
    public void PlayPoppingFX() {}
    public void PlayPopping2ndFX() { }
    public void PlayRainbowFireFX() {}
    public void PlayRainbowHitFX() {}
    public void PlayStripePoppingFX() {}
    public void PlayStripeStripeFX() {}
    public void PlayStripedFX() {}
    public void PlayIceCubeFX() {}
    public void PlayCookieDoughFX() {}
    public void PlaySugarDropFX() {}
    public void PlayWordArtFX() {}
    public void PlayAddStripeFX() {}
    public void PlayAddPoppingFX() {}
    public void PlayAddRainbowFX() {}
    public void PlayIngredientDropFX() {}
    public void PlayOpenPresentFX() {}
    public void PlayFortuneCookieFX() {}
    public void PlayFortuneMessageFX() {}
    public void PlaySnoopyFallFX() {}
    public void PlayCountdownFX() {}
    public void PlayEndWoodstocksFX() {}
    public void PlayCandyRemovedEndFX() {}
    public void PlayCandyRemovedBoosterFX() {}
    public void PlayPieceWobbleFX() {}
    public void PlayButtonReleaseFX() {}
    public void PlaySnowflakeFX() {}
    public void PlayChiliFX() {}
    public void PlayChocoLayourFX() {}
    public void PlayEggFallFX() {}
    /// <summary>
    /// Only these three effect methods take an argument: a store item, a costume number, or a candy
    /// type.
    /// </summary>
    public void PlayBoosterFX(InGameButtons.StoreItem item) {}
    public void PlayCostumeFX(int costume) { }
    public void PlayRSFX(Match3.CandyType candy) { }

    /* UI sounds */
    public void PlayUISound(string name, float delay = 0.0f)
    {
    }

    /// <summary>
    /// Takes the star number together with a delay, with the delay defaulting to 0.
    /// </summary>
    public void PlayStarFX(int star, float delay = 0)
    {
    }

    public void PlayCollectionUI()
    {}
    #endregion

    #region Friends Playing
    private void SaveFriendsResultsOnDevice()
    {
    }

    /// <summary>
    /// The avatar comes back through the ref Texture2D rather than as a return value.
    /// </summary>
    public void GetFriendWithLevelMaxAt(int level, ref Texture2D picture)
    {
    }

    /// <summary>
    /// Fills the caller's ref variables with three avatars and the rank, score and name arrays for
    /// the given level and page.
    /// </summary>
    public void GetHighscoreData(int level, int page, ref Texture2D firstPlayerAvatar, ref Texture2D secondPlayerAvatar, ref Texture2D thirdPlayerAvatar, ref int[] ranks, ref int[] scores, ref string[] names)
    {
    }

    /// <summary>
    /// A variant that returns three player ids instead of textures, and also reports through
    /// listLength how many entries are valid.
    /// </summary>
    public void GetHighscoreData2(int level, int page, ref string id1, ref string id2, ref string id3, ref int[] ranks, ref int[] scores, ref string[] names, ref int listLength)
    {
    }

    #endregion Friends Playing

    #region In App Purchase
    /// <summary>
    /// The force parameter defaults to false.
    /// </summary>
    public void CheckRegisteredItems(bool force = false)
    {
    }

	#endregion IAP
    
    #region Bundles
    /// <summary>
    /// This is the purchase state: a public busy flag, the pending bundle callback that receives an
    /// int, and the last item name.
    /// </summary>
    public bool isPerformingPurchase = false;
    System.Action<int> PurchaseBundleCallback;
    public string lastItemName;

    public void PurchaseBundle(string bundleName, System.Action<int> purchaseBundleCB = null)
    {
    }

    /// <summary>
    /// Public, unlike the failure path. The PurchaseEvent parameter is optional and defaults to
    /// null.
    /// </summary>
    public void PurchaseBundleSuccess(string bundleName, PurchaseEvent pEvent = null)
    {
    }

    private void PurchaseBundleFail(string error)
    {
    }

    /// <summary>
    /// The parameter types match the RestorePurchasesSuccessCallback and
    /// RestorePurchasesFailCallback fields declared after it.
    /// </summary>
    public void RestorePurchases(System.Action success, System.Action<string> failure)
    {
    }

    System.Action RestorePurchasesSuccessCallback;
    System.Action<string> RestorePurchasesFailCallback;
    /// <summary>
    /// A busy flag for restores, kept separate from isPerformingPurchase.
    /// </summary>
    bool isRestoringPurchase = false;

    private void RestorePurchasesSuccess()
    {
    }

    private void RestorePurchasesFail(string error)
    {
    }

    #endregion
}
