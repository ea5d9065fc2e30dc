using UnityEngine;
using System.Collections.Generic;

//! SocialTestUI class.
/*!
	This class provides a simple user interface to test the social networks.
*/

public class SocialTestUI : MonoBehaviour {

	//! The height of each line of text, in points.
	public float m_lineHeight = 40.0f;

	//! The margin between lines of text, in points, for visibility.
	public float m_margin = 10.0f;

	//! Store the GUI skin.
	public GUIStyle m_guiSkin;

	//! Is the data loaded from XML?
	public bool m_loadFromXML = false;

	//! Stores the data used to test publishing.
	public SocialPublishData m_publishData;

	//! Action called when connection to a social network is successful.
	public void ConnectSuccess(SocialType type) {
		foreach (SocialItem item in SocialController.Instance.m_items) {
			if (item.m_type == type)
				Debug.Log("ConnectSuccess(type:'"+type+"', id:'"+item.m_userData.m_id+"', name:'"+item.m_userData.m_playerName+"')");
		}
	}
	
	//! Action called when connection to a social network fails.
	public void ConnectFail(SocialType type, string text) {
		Debug.Log("ConnectFail(type:'"+type+"', text:'"+text+"')");
	}

	//! Action called when a publish activity is successful.
	/*!
		Publish activities include publishing on a wall and sending a request on certain social networks.
		\param cancelled True if publish was cancelled/rejected, false otherwise.
		\sa PublishOnWall(), SendRequest()
	*/

	public void PublishSuccess(bool cancelled) {
		Debug.Log("PublishSuccess(cancelled:'"+cancelled+"')");
	}

	//! Action called when a publish activity fails.
	/*!
		Publish activities include publishing on a wall and sending a request on certain social networks.
		\param text An error message.
		\sa PublishOnWall(), SendRequest()
	*/
	
	public void PublishFail(string text) {
		Debug.Log("PublishFail(text:'"+text+"')");
	}

	//! Action called when a sent request is successful.
	/*!
		Request activity is only supported on a few social networks.
		\param cancelled True if publish was cancelled/rejected, false otherwise.
		\param friends The user IDs for all the friends that received the request.
		\sa SendRequest()
	*/

	public void RequestSuccess(bool cancelled, List<string> friends) {
		Debug.Log("RequestSuccess(cancelled:'"+cancelled+"', friends:'"+string.Join(",", friends.ToArray())+"')");
	}

	//! Action called when a sent request fails.
	/*!
		Request activity is only supported on a few social networks.
		\param text An error message.
		\sa SendRequest()
	*/
	
	public void RequestFail(string text) {
		Debug.Log("RequestFail(text:'"+text+"')");
	}


	//! Action called when a getting friends request is successful.
	/*!
		Friends request activity is only supported on a few social networks.
		\param cancelled True if publish was cancelled/rejected, false otherwise.
		\sa GetFriendsRequest()
	*/

	public void GetFriendsSuccess(bool cancelled) {
		string friends = "";
		foreach (SocialItem item in SocialController.Instance.m_items) {
			foreach (SocialUserData friend in item.m_friendsData.Values)
				friends += (friends == "" ? "" : ",") + friend.m_id + " " + friend.m_playerName;
		}
		Debug.Log("GetFriendsSuccess(cancelled:'"+cancelled+"', friends:'"+friends+"')");
	}

	//! Action called when a getting friends request fails.
	/*!
		Friends request activity is only supported on a few social networks.
		\param text An error message.
		\sa GetFriendsRequest()
	*/
	
	public void GetFriendsFail(string text) {
		Debug.Log("GetFriendsFail(text:'"+text+"')");
	}

	//! Draws the UI.
	void OnGUI() {
		// Calculate the GUI positions based on screen size initially.
		if (m_guiSkin.fontSize != Screen.width / 20) {
			// Font size follows the screen width. For example, a 720 px width gives size 36. It is
			// assigned only when it differs, to avoid touching the style every frame.
			m_guiSkin.fontSize = Screen.width / 20;
		}

		// Buttons stack downward by multiples of m_lineHeight. Offset posIndex+3 is skipped, so a
		// one-row gap sits before "Get friends".
		int posIndex = 1;

		// Connect to Facebook.
		if (GUI.Button(new Rect(0.0f, (posIndex - 1) * m_lineHeight, Screen.width, m_lineHeight), "Connect Facebook", m_guiSkin))
		{
			// Connect to Facebook.
			if(SocialController.Instance.m_initManager)
				SocialController.Instance.Connect(SocialType.FACEBOOK, ConnectSuccess, ConnectFail);
			else
				SocialController.Instance.Connect(SocialType.FACEBOOK, ConnectSuccess, ConnectFail);
		}
		
		// Disconnect from Facebook.
		if (GUI.Button(new Rect(0.0f, posIndex * m_lineHeight, Screen.width, m_lineHeight), "Disconnect Facebook", m_guiSkin))
		{
			// Disonnect from Facebook.
			SocialController.Instance.Disconnect (SocialType.FACEBOOK);
		}
		
		// Publish on user's Facebook feed.
		if (GUI.Button(new Rect(0.0f, (posIndex + 1) * m_lineHeight, Screen.width, m_lineHeight), "Publish on Facebook feed", m_guiSkin))
		{
			// Publish in Facebook.
			if(SocialController.Instance.m_initManager)
				SocialController.Instance.PublishOnWall(SocialType.FACEBOOK, m_publishData, PublishSuccess, PublishFail);
			else
				SocialController.Instance.PublishOnWall(SocialType.FACEBOOK, m_publishData);
		}
		
		// Send a request in Facebook.
		if (GUI.Button(new Rect(0.0f, (posIndex + 2) * m_lineHeight, Screen.width, m_lineHeight), "Request a friend in Facebook", m_guiSkin))
		{
			// Send a request in Facebook.
			if(SocialController.Instance.m_initManager)
				SocialController.Instance.SendRequest(SocialType.FACEBOOK, m_publishData, RequestSuccess, RequestFail);
			else
				SocialController.Instance.SendRequest(SocialType.FACEBOOK, m_publishData);
		}
		
		// Get friends from Facebook.
		if (GUI.Button(new Rect(0.0f, (posIndex + 4) * m_lineHeight, Screen.width, m_lineHeight), "Get friends from Facebook", m_guiSkin))
		{
			// Get friends from Facebook.
			if(SocialController.Instance.m_initManager)
				SocialController.Instance.GetFriendsRequest(SocialType.FACEBOOK, GetFriendsSuccess, GetFriendsFail);
			else
				SocialController.Instance.GetFriendsRequest(SocialType.FACEBOOK);
		}
	}
}
