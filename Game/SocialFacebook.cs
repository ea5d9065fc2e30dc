using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

//! SocialFacebook class.
/*!
	This class manages a Facebook social item.
*/

#if UXP_INCLUDE

using Facebook;

public class SocialFacebook : SocialItem {

	//! The login options.
	public string m_loginOptions;

	//! Initializes a SocialFacebook.
	/*!
		\param success A callback function of type Action called when the initialization succeeds.  Not used in this class.
	*/

	public override void Initialize(Action<SocialType> success) {
#if UXP_IAP_CONTROLLER || UXP_IAP_SOOMLA
		InAppPurchaseController.OnHideUnity += OnHideUnity;
#endif
		base.Initialize(success);
	}

	void OnHideUnity(bool isGameShown) {
		FXSoundManager.Instance.ToggleSound(isGameShown);
		UISoundManager.Instance.ToggleSound(isGameShown);
	}

	//! Connects to Facebook.
	public override void Connect() {
		if (!FB.IsInitialized) {
			FB.Init(()=>{
				CheckConnected(()=>{
					base.Connect();
#if UXP_LOG
					Debug.Log("SocialFacebook [Connect] Connected");
#endif
				});

#if UXP_LOG
				Debug.Log("SocialFacebook [Connect] Initialized");
#endif
			});
		}
		else {
			CheckConnected(()=>{
				base.Connect();
#if UXP_LOG
				Debug.Log("SocialFacebook [Connect] Connected");
#endif
			});
		}
	}

	// Checks if the user is connected to Facebook.
	public virtual void CheckConnected(Action callback=null) {
		// Check if we have permissions.
		string query = "me/permissions";

		// Send a query to check what permissions we have.
		FB.API(query, HttpMethod.GET, (result)=>{
			if (callback != null) {
				// Check the result.
				if (result != null && result.Error == null) {
					// Already logged in: fetch the user's info and report the connection.
					OnConnectionStatusChanged ("facebook");
					ConnectSuccess();
					callback();
				}
				else {
					// Log the user in if result not successful.
					FB.Login("public_profile,email", (result2)=>{ 
																	LoginCallback(result2);
															        callback ();
													});
				}
			}
			else {
				FB.Login("public_profile,email", LoginCallback);
			}
		});
	}

	//! Facebook log callback.
	/*!
		\param result The result.
		\sa Login()
	*/

	void LoginCallback(FBResult result) {
		// Check if the log was successful.
		if (FBUtil.CheckFBResult(result)) {
			// Itemize the result.
			Dictionary<string, object> data;
			FBUtil.CheckEntityExistsInResult(result, out data, "permissions");

			// Itemize the data.
			List<object> permissions = (List<object>)data["data"];

			Dictionary<string, object> permission;
			string permissionName;
			string permissionStatus;

			// Check the permissions.
			foreach (object entry in permissions) {
				// Store the permission.
				permission = (Dictionary<string, object>)entry;

				// Store the permission  name.
				permissionName = (string)permission["permission"];

				// Store the permission status.
				permissionStatus = (string)permission["status"];
			}
			OnConnectionStatusChanged ("facebook");
			ConnectSuccess();
		}
		else {
			ConnectFail("Login");
		}
	}

	//! Gets the credentials, which are the user's ID and name.
	/*!
		Use the *m_userData* member to get the credentials.
	*/

	public override void GetCredentials() {
		// Get the user ID.
		FB.API("/me", HttpMethod.GET, GetCredentialsCallback);
	}

	//! Facebook credentials callback.
	/*!
		\param result The result.
		\sa GetCredentials()
	*/
	
	void GetCredentialsCallback(FBResult result) {
		// Check if the log was successful.
		if (FBUtil.CheckFBResult(result)) {
			// Itemize the result.
			Dictionary<string, object> data, info;
			FBUtil.CheckEntityExistsInResult(result, out data);

			// Get the ID.
			FBUtil.CheckEntityExistsInData(data, out m_userData.m_id);

			// Get the name.
			FBUtil.CheckEntityExistsInData(data, out data, "name");
			FBUtil.CheckEntityExistsInData(data, out m_userData.m_playerName);
			
			// Get the email.
			if (FBUtil.CheckResultContains(result, "email")) {
				FBUtil.CheckEntityExistsInResultContains(result, out info, "email");
				PlayerPrefs.SetString("email", (String)info["email"]);
				PlayerPrefs.Save();
				LoggingController.LogAdd("user_email_"+(String)info["email"],"Info");
			}
		}
		else {
			// Call the connect failure function.
			ConnectFail("GetCredentials");
		}
	}

	//! Gets the user's avatar.
	/*!
		Use the *m_userData* member to get the texture.
	*/

	public override void GetAvatar() {
		// Get our avatar.
		FB.API("/me/picture", HttpMethod.GET, GetAvatarCallback);
	}

	//! Facebook Avatar callback.
	/*!
		\param result The result.
		\sa GetAvatar()
	*/

	void GetAvatarCallback(FBResult result) {
		// Check if the log was successful.
		if (FBUtil.CheckFBResult(result)) {
			// Itemize the result.
			Dictionary<string, object> data;
			FBUtil.CheckEntityExistsInResult(result, out data);
			Dictionary<string, object> dataEntry;
			FBUtil.CheckEntityExistsInData(data, out dataEntry, "data");

			// Store the picture URL.
			FBUtil.CheckEntityExistsInData(dataEntry, out m_userData.m_pictureURL, "url");

			// Store our texture.
			m_userData.Picture = result.Texture;
		}
		else {
			// Call the connect failure function.
			ConnectFail("GetAvatar");
		}
	}

	//! Publishes data on the current user's feed.
	/*!
		\param data The data.
	*/

	public override void PublishOnWall(SocialPublishData data) {
		// Publish on our feed.
		FB.Feed(
			toId: "",
	        link: data.m_link,
			linkName: data.m_linkName,
			linkCaption: data.m_linkCaption,
			linkDescription: data.m_linkDescription,
			picture: data.m_imgURL,
			mediaSource: null,
			callback: PublishOnWallCallback);
	}
	
	//! Facebook Publish callback.
	/*!
		\param result The result.
		\sa PublishOnWall()
	*/
	
	void PublishOnWallCallback(FBResult result) {
		// Check if the log was successful.
		if (FBUtil.CheckFBResult(result)) {
			Dictionary<string, object> data;
			FBUtil.CheckEntityExistsInResult(result, out data);

			bool cancelled;
			FBUtil.CheckCancelledResult(data, out cancelled);

			// Call the success function.
			PublishSuccess(cancelled);
		}
		else {
			// Call the failure function.
			PublishFail("PublishOnWall");
		}
	}

	//! Sends a request to a friend.
	/*!
		\param data The request data.
		\sa SendRequest()
	*/

	public override void SendRequest(SocialPublishData data) {
		// Show dialog
		FB.AppRequest(
			message: data.m_linkCaption,
			filters: "app_non_users",
			callback: RequestCallback);
	}
	
	//! Facebook Request callback.
	/*!
		\param result The result.
		\sa SendRequest()
	*/

	void RequestCallback(FBResult result) {
		// Check if the log was successful.
		if (FBUtil.CheckFBResult(result)) {
			Dictionary<string, object> data, info;
			bool cancelled;
			
			FBUtil.CheckEntityExistsInResult(result, out data);
			FBUtil.CheckCancelledResult(data, out cancelled);
			FBUtil.CheckEntityExistsInData(data, out info, "to");

			// Store the selected friends.
			List<string> friends = new List<string>();

			foreach (string id in new List<string>(info.Keys)) {
				friends.Add(id);
				info[id] = null;
			}

			// Call the success function.
			RequestSuccess(cancelled, friends);
		}
		else {
			// Call the failure function.
			RequestFail("SendRequest");
		}
	}

	//! Gets the user's friends from Facebook.
	/*!
		\sa GetFriendsRequest()
	*/

	public override void GetFriendsRequest() {
		// Get the user's friends.
		FB.API("/me/friends?fields=snoopys_sugar_drop", HttpMethod.GET, GetFriendsRequestCallback);
	}

	//! Facebook friends callback.
	/*!
		\param result The result.
		\sa GetFriendsRequest()
	*/

	void GetFriendsRequestCallback(FBResult result) {
		// Check if the log was successful.
		if (FBUtil.CheckFBResult(result)) {
			// Itemize the result.
			Dictionary<string, object> data;
			FBUtil.CheckEntityExistsInResult(result, out data);

			// Get the friends.
			FBUtil.CheckEntityExistsInData(data, out data, "data");
			List<object> friends;
			FBUtil.CheckEntityExistsInData(data, out friends);

			// Store each friend in the info array.
			foreach (object entry in friends) {
				// Store the friend data.
				Dictionary<string, object> friendData = (Dictionary<string, object>)entry;

				// Create a new friend information object.
				SocialUserData friend = new SocialUserData();

				// Store the user ID.
				if (FBUtil.CheckEntityExistsInData(friendData, out friend.m_id, "id")) {
					friend.m_pictureURL = FB.GetImageUrl(friend.m_id);
				}

				// Store the user name.
				FBUtil.CheckEntityExistsInData(friendData, out friend.m_playerName, "name");
#if SSD
				string userGame = (FBUtil.CheckEntityExistsInData(friendData, out userGame, "snoopys_sugar_drop") && userGame != null ? userGame : "");

				// Add to our hashtable if the game is not null.
				if (!string.IsNullOrEmpty(userGame))
#endif
					AddFriend(friend);
			}

			// Call the success function.
			GetFriendsRequestSuccess(false);

			// Start the fetching of textures.
			StartCoroutine(GetFriendsPictures());
		}
		else {
			// Call the failure function.
			GetFriendsRequestFail("GetFriendsRequest");
		}
	}

	IEnumerator GetFriendsPictures()
	{
		foreach (KeyValuePair<string,SocialUserData> userData in m_friendsData)
		{
			if(!String.IsNullOrEmpty(userData.Value.m_pictureURL) &&
			   userData.Value.m_pictureURL.Contains("http"))
			{
				WWW www = new WWW(userData.Value.m_pictureURL);
				yield return www;

				if(www.error == null)
					userData.Value.Picture = www.texture;
				else
					Debug.LogError(www.error);
			}
		}

		// Call the download complete function.
		GetFriendsRequestDLCompleted();
	}
	
	//! Disconnects from Facebook.
	public override void Disconnect() {
		// Log out.
		FB.Logout();
		m_connected = false;
	}
}

#else

//! SocialFacebook class.

/*!
This class manages a Facebook social item. NOT USED: the UXP_INCLUDE macro must be defined to use this class.
*/

public class SocialFacebook : SocialItem {

	// Not used.
	public string m_loginOptions;
}

#endif
