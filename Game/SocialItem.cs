using UnityEngine;
using System;
using System.Collections.Generic;

//! SocialItem class.
/*!
	This class manages a generic social network item.
*/

public partial class SocialItem : ManagedItem {

	//! The network type.
	public SocialType m_type;

	//! Is the item initialized? If it is then it doesn't need to be initialized again.
	public bool m_init = false;

	//! Is the network connected?
	public bool m_connected = false;

	// Is the data loaded from XML?
	private bool m_loadFromXML = false;

	//! Store the default picture to use if none can be added to a social user data.
	public Texture2D m_defaultPicture;

	//! Store the user data.
	public SocialUserData m_userData;

	//! Stores the information about the friends.
	public Dictionary<string, SocialUserData> m_friendsData = new Dictionary<string, SocialUserData>();

	//! DEBUG: Stores the information about the friends.
	public List<SocialUserData> m_debugFriends;

	//! DEBUG: Store the last refresh time.
	public string m_debugLastRefresh;

	// Store the last refresh time as a date.
	private DateTime m_lastRefresh;

	// Called when this item has been initialized.
	private Action<SocialType> InitializeSuccess;

	// Called when the connection attempt is successful.
	private Action<SocialType> ConnectSuccessCallback;

	// Called when the connection attempt fails.
	private Action<SocialType, string> ConnectFailCallback;

	// Called when the publish attempt is successful.
	private Action<bool> PublishSuccessCallback;

	// Called when the publish attempt fails.
	private Action<string> PublishFailCallback;

	// Called when the request attempt is successful.
	private Action<bool, List<string> > RequestSuccessCallback;

	// Called when the request attempt fails.
	private Action<string> RequestFailCallback;

	// Called when the "get friends" attempt is successful.
	private Action<bool> GetFriendsRequestSuccessCallback;

	// Called when the "get friends" attempt fails.
	private Action<string> GetFriendsRequestFailCallback;

	// Called when the friend download is complete.
	private Action GetFriendsRequestDLCompleteCallback;

	// Internal state flag.
	private bool m_isBusy;

	//! Set to load from XML.
	public bool LoadFromXML {
		// Write-only. This only records the flag; nothing reads m_loadFromXML.
		set {
			m_loadFromXML = value;
		}
	}

	//! Adds a friend to the friends hashtable.
	/*!
		\param friendData The friend's social user data.
	*/

	public void AddFriend(SocialUserData friendData) {
		// Add the friend if their ID is not already in the hashtable.
		if (!m_friendsData.ContainsKey(friendData.m_id)) {
			// A friend whose ID is already present is ignored, so the first entry added wins and a
			// later, fresher copy does not replace it. A null ID throws from the dictionary.
			m_friendsData.Add(friendData.m_id, friendData);
		}
	}

	// Gets or sets the last refresh date.
	public System.DateTime LastRefresh {
		get {
			return m_lastRefresh;
		}
		// The stored text has a "Friend refresh: " prefix, which SetLastRefresh does
		// not add, so the saved format depends on which of the two was used.
		set {
			// Store the last refresh time.
			m_lastRefresh = value;
			m_debugLastRefresh = "Friend refresh: " + value.ToString();
		}
	}

	//! Sets the last refresh date.
	public void SetLastRefresh(DateTime date) {
		// Stores the plain DateTime.ToString() text, so its format follows the current culture.
		m_lastRefresh = date;
		m_debugLastRefresh = date.ToString();
	}

	//! Function called when this social network manager has been initialized.
	public void OnInitComplete() {
		// Save the data.
		SocialController.Instance.ToXML ();
	}

	//! Called when the connection status of the network changes, after a login.
	public void OnConnectionStatusChanged(string network) {
		// Fetch the logged in user's info.
		GetUserData();
	}

	//! Gets the user's info.
	void GetUserData() {
		GetCredentials();
		GetAvatar();
	}
	
	//! Initializes a SocialItem.
	/*!
		\param success A callback function of type Action called when the initialization succeeds.  Not used in the SocialItem class.
	*/

	public virtual void Initialize(Action<SocialType> success=null) {
		//save init success callback
		if (success != null) InitializeSuccess += success;
		
		//notify we're initialized
		if (InitializeSuccess != null) InitializeSuccess (m_type);

		//finish
		m_init = true;
	}

	//! Attempts to connect to the social network with success and failure callbacks.
	/*!
		\param success The callback function of type Action<SocialType> to call when connection is successful.
		\param failure The callback function of type Action<SocialType, string> to call when connection fails.
	*/

	public void Connect(Action<SocialType> success, Action<SocialType, string> failure) {
		// Store the success and failure callbacks.
		if (success != null)
			ConnectSuccessCallback += success;

		// Callbacks are added with +=, so repeated calls before a result arrives stack up. All
		// stacked handlers fire once, and then both lists are cleared.
		if (failure != null)
			ConnectFailCallback += failure;

		// Call the simple version of the connect function.
		Connect();
	}

	//! Attempts to connect to the social network.
	public virtual void Connect() {

	}

	//! Called when the connection attempt is successful.
	protected void ConnectSuccess() {
		// Set the network status at connected.
		m_connected = true;

		// Call the success function if present.
		if (ConnectSuccessCallback != null) {
			// The success and failure lists are both cleared after either outcome, so each
			// registered pair is used for exactly one attempt.
			ConnectSuccessCallback(m_type);
		}

		// Reset the callback functions.
		ConnectSuccessCallback = null;
		// The failure callbacks are cleared too. A later ConnectFail without a new registration
		// then notifies nobody.
		ConnectFailCallback = null;
	}

	//! Called when the connection attempt fails.
	/*!
		\param error A string representing the error message.
	*/

	protected void ConnectFail(string error) {
		// Set the network status at not connected.
		m_connected = false;

		// Call the failure function if present.
		if (ConnectFailCallback != null) {
			// m_connected is already false when the failure handlers run.
			ConnectFailCallback(m_type, error);
		}

		// Reset the callback functions.
		ConnectSuccessCallback = null;
		// This mirrors ConnectSuccess: either outcome clears both lists.
		ConnectFailCallback = null;
	}

	//! Checks if the user is connected to the social network.
	public virtual void CheckConnected(Action callback=null) {

	}

	//! Gets the user's credentials.
	public virtual void GetCredentials() {

	}

	//! Gets the user's avatar.
	public virtual void GetAvatar() {

	}

	//! Disconnects from the network.
	public virtual void Disconnect() {

	}

	//! Publishes data on the user's wall with success and failure callbacks.
	/*!
		\param data The data to be published.
		\param success A callback function of type Action<bool> called when the request succeeds.
		\param failure A callback function of type Action<string> called when the request is not successful.
	*/

	public void PublishOnWall(SocialPublishData data, Action<bool> success, Action<string> failure) {
		// Store the success and failure callbacks.
		if (success != null)
			PublishSuccessCallback += success;

		// Stacked with +=, like Connect. Every pending publish handler fires on the next result,
		// even one that belongs to a different PublishOnWall call.
		if (failure != null)
			PublishFailCallback += failure;

		// Call the simple version of the function.
		PublishOnWall(data);
	}

	//! Publishes data on the user's wall.
	/*!
		\param data The data to be published.
	*/

	public virtual void PublishOnWall(SocialPublishData data) {

	}

	//! Called when the publish attempt is successful.
	/*!
		\param cancelled True if the operation was cancelled, false if it was completed.
	*/

	protected void PublishSuccess(bool cancelled) {
		// Call the success function if present.
		if (PublishSuccessCallback != null) {
			// cancelled is passed through unchanged, so a success can still mean that the user
			// dismissed the dialog.
			PublishSuccessCallback(cancelled);
		}

		// Reset the callback functions.
		PublishSuccessCallback = null;
		// Both publish lists are cleared after any outcome, so the next call needs new handlers.
		PublishFailCallback = null;
	}

	//! Called when the publish attempt fails.
	/*!
		\param error A string representing the error message.
	*/
	
	protected void PublishFail(string error) {
		// Call the failure function if present.
		if (PublishFailCallback != null) {
			// Handlers run before the reset, so a handler that starts a new publish has its fresh
			// callbacks cleared straight after it returns.
			PublishFailCallback(error);
		}
		
		// Reset the callback functions.
		PublishSuccessCallback = null;
		// Cleared after failure as well as success.
		PublishFailCallback = null;
	}

	//! Sends a request to a friend with success and failure callbacks.
	/*!
		\param data The request data.
		\param success A callback function of type Action<bool, List<string> > called when the request succeeds.
		\param failure A callback function of type Action<string> called when the request is not successful.
	*/
	
	public void SendRequest(SocialPublishData data, Action<bool, List<string> > success, Action<string> failure) {
		// Store the success and failure callbacks.
		if (success != null)
			RequestSuccessCallback += success;
		
		// Stacked with +=, so all pending request handlers share one outcome.
		if (failure != null)
			RequestFailCallback += failure;
		
		// Call the simple version of the function.
		SendRequest(data);
	}

	//! Sends a request to a friend.
	/*!
		\param data The request data.
	*/

	public virtual void SendRequest(SocialPublishData data) {

	}
	
	//! Called when the request attempt is successful.
	/*!
		\param cancelled True if the operation was cancelled, false if it was completed.
		\param friends A list of the user IDs who received the request.
	*/
	
	protected void RequestSuccess(bool cancelled, List<string> friends) {
		// Call the success function if present.
		if (RequestSuccessCallback != null) {
			// friends can be empty when the dialog was cancelled. The list is passed by reference
			// and is not copied.
			RequestSuccessCallback(cancelled, friends);
		}
		
		// Reset the callback functions.
		RequestSuccessCallback = null;
		// Both request lists are reset on success.
		RequestFailCallback = null;
	}
	
	//! Called when the request attempt fails.
	/*!
		\param error A string representing the error message.
	*/
	
	protected void RequestFail(string error) {
		// Call the failure function if present.
		if (RequestFailCallback != null) {
			// Handlers run before the reset, so callbacks registered inside them are dropped.
			RequestFailCallback(error);
		}
		
		// Reset the callback functions.
		RequestSuccessCallback = null;
		// Both request lists are reset on failure.
		RequestFailCallback = null;
	}

	//! Gets the user's friends with success and failure callbacks.
	/*!
		\param success A callback function of type Action<bool> called when the request succeeds.
		\param failure A callback function of type Action<string> called when the request is not successful.
		\param dlComplete A callback function of type Action called when the download is complete.
	*/
	
	public void GetFriendsRequest(Action<bool> success, Action<string> failure, Action dlComplete=null) {
		// Store the success, failure and download complete callbacks.
		if (success != null)
			GetFriendsRequestSuccessCallback += success;
		
		// Failure handlers stack the same way as the success handlers.
		if (failure != null)
			GetFriendsRequestFailCallback += failure;

		// The download-complete callback is kept separately. It is only cleared by
		// GetFriendsRequestDLCompleted, not by the success or failure paths.
		if (dlComplete != null)
			GetFriendsRequestDLCompleteCallback += dlComplete;
		
		// Call the simple version of the function.
		GetFriendsRequest();
	}

	//! Gets the user's friends.
	public virtual void GetFriendsRequest() {

	}

	//! Called when the "get friends" attempt is successful.
	/*!
		\param cancelled True if the operation was cancelled, false if it was completed.
	*/
	
	protected void GetFriendsRequestSuccess(bool cancelled) {
		// Call the success function if present.
		if (GetFriendsRequestSuccessCallback != null) {
			// After this, the download-complete callback is still registered and waits for the
			// picture download to finish.
			GetFriendsRequestSuccessCallback(cancelled);
		}
		
		// Reset the callback functions.
		GetFriendsRequestSuccessCallback = null;
		// The download-complete callback is deliberately not reset here.
		GetFriendsRequestFailCallback = null;
	}
	
	//! Called when the "get friends" attempt fails.
	/*!
		\param error A string representing the error message.
	*/
	
	protected void GetFriendsRequestFail(string error) {
		// Call the failure function if present.
		if (GetFriendsRequestFailCallback != null) {
			// The download-complete callback is not cleared on failure. It stays registered for
			// the next friends request.
			GetFriendsRequestFailCallback(error);
		}
		
		// Reset the callback functions.
		GetFriendsRequestSuccessCallback = null;
		// Only the success and failure lists are reset.
		GetFriendsRequestFailCallback = null;
	}

	//! Called when the friend download is complete.
	protected void GetFriendsRequestDLCompleted() {
		// Fires once and is then cleared.
		if(GetFriendsRequestDLCompleteCallback != null)
			GetFriendsRequestDLCompleteCallback();
		
		// Reset the callback functions.
		GetFriendsRequestDLCompleteCallback = null;
	}

	// Called when disconnecting fails.
	private delegate void DisconnectFailCallback(string message);

	// Called when disconnecting succeeds.
	private delegate void DisconnectSuccessCallback();
}
