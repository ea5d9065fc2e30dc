using UnityEngine;
using System.Xml;
using System.Runtime.InteropServices;

/// <summary>
/// Running IAP totals for analytics; Save and Load are virtual so a subclass chooses where they are
/// stored.
/// </summary>
public class IAPAnalyticsData{
	
	public int iapCount;
	public int iapPremiumCurrency;
	public int iapBasicCurrency;
	
	public virtual void Save(){
	}
	
	public virtual void Load(){
	}
}

/**
 *	BeelineAnalytics
 *	
 *	MonoBeh class that wraps the Objective-C Mixpanel library for tracking game analytics.
 *	All external interactions should refer to this class. Do not call the Objective-C code outside this class.
 *	
 *	Usage:
 *	1. The native *.m, *.h and Utilities.mm files must be part of the iOS build.
 *	2. Add this script to an empty game object in the Scene.
 *	3. Set the Mixpanel App Token on the Inspector. Call Init() if you need to set this token at runtime.
 *	4. Optional: Set the application name on the Inspector. Call Init() if you need to set this name at runtime.
 *	5. Override AddCommonProperties() for all properties you'd like to track for analytical purposes.
 *	6. Call Record*() APIs to record specific events.
 */
public class BeelineAnalytics : MonoBehaviour {
	#region DLLs
	/// <summary>
	/// "__Internal" binds to functions statically linked into the iOS app, so these externs resolve
	/// only in an iOS player build.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void init(string mixpanelAppToken, string appName, bool debugMode);
	
	[DllImport("__Internal")]
	private static extern void notifyAppActivated();

	[DllImport("__Internal")]
	private static extern void recordSessionStart(int level, int premiumCurrency, int basicCurrency);

	/// <summary>
	/// Returned as IntPtr, not string, so the marshaller does not try to free the native buffer;
	/// the caller converts it with Marshal.
	/// </summary>
	[DllImport("__Internal")]
	private static extern System.IntPtr getOpenUdid();

	/// <summary>
	/// Arrays reach native code as bare pointers, so propertiesSize is the only length it sees and
	/// must not exceed any array's length.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void sendEvent(string eventName, int propertiesSize, string[] propertiesNames, string[] propertiesValues, int[] propertiesString);

	/// <summary>
	/// receiptLength is passed alongside transactionReceipt because a byte[] arrives natively as a
	/// pointer with no length.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void recordInAppPurchase(int productId, int premiumCurrencyPurchased, int basicCurrencyPurchased, int level, int premiumCurrency, int basicCurrency, double iapPrice, string iapCurrency, byte[] transactionReceipt, int receiptLength, int transactionTime, string location); 
	#endregion
	
	#region Inspector variables
	/// <summary>
	/// Starts empty rather than null, so code that walks it sees zero entries when nothing is set
	/// in the Inspector.
	/// </summary>
	public AnalyticsInfo[] m_analyticsInfos = {};
	
	public string testAppToken = "";
	public string prodAppToken = "";
	public string appName = "";
	public bool debugMode = false;
	#endregion

	public string m_appVersion = "";

	public string m_xmlFile = "";
	public bool m_disableSendEvent = false;
	public bool m_log = false;
	private string m_logStr = "";
	public Fiksu m_fiksu = null;

	#region Accessors
	/// <summary>
	/// Static, so one reference is shared by every BeelineAnalytics component, subclasses included.
	/// </summary>
	protected static BeelineAnalytics instance;
	
	/// <summary>
	/// Null until assigned; code that reads IAP totals must handle that.
	/// </summary>
	protected IAPAnalyticsData m_iapAnalyticsData = null;
	
	//	Members
	private string m_mixpanelAppToken;
	private string m_appName;
	
	private static string baHTTPEntry = null;
	private static string cramHTTPEntry = null;
	private static string mixpanelHTTPEntry = null;

	private bool m_debugMode;

	private void Start(){
	}
	#endregion
	
	#region Public API
	/**
 *	Initializes the Mixpanel API wrapper with the AppToken and the AppName. This information
 *	MUST be set before NotifyAppActivated is called.  
 */
	public void Init(string mixpanelAppToken, string appName, bool debugMode = false){
	}

void CheckConnection(bool connectionOK){
	}
	
	/**
 *	Notifies Mixpanel that the application has been activated (e.g., start of a new
 *	session).
 */
	public void NotifyAppActivated(bool firstLaunch = false){
	}

	/**
 *	This method tags additional properties to an event message.
 */
	public virtual void AddCommonProperties(ref BeelineAnalyticsEvent baEvent){
	}

	/**
 *	These are wrapping methods that invoke the static plugin calls.
 */
	public void SendEvent(BeelineAnalyticsEvent baEvent, bool save = true){
	}

	/**
 *	Wrapper function for C-call RecordIAP. Derived class' version should provide information regarding
 *	IAP accumulation. 
 */
	public virtual void RecordInAppPurchase(PurchaseEvent pEvent){
	}

	/// <summary>
	/// Unity passes true when the app goes to the background and false when it returns.
	/// </summary>
	private void OnApplicationPause(bool paused){
	}

void ToXML(){
	}
	#endregion
	
	#region Helpers
	/**
 *		Called when the xml is loaded.  
 */
	public virtual void LoadData(ref XmlNodeList nodeList){
	}

	public virtual void CreateEmptyData(){
	}
	private void Log(string text){
	}
	#endregion


}
