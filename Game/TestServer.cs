/*
 * Drives a test screen for the game server client. Start selects the development server and fills
 * the test inputs with sample values. OnGUI draws one button per Server request, plus two panels
 * that only display text. Each button starts a Server.Connection coroutine with a success callback
 * from this class and GetConnectionInfo. Server reports the status before it calls any success
 * callback, so the connection panel is refreshed on every reply, while the results panel changes
 * only on success. Get Help Requests stores its reply in testHelpRequests, which Send Help then
 * sends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using ServerNamespace;

public class TestServer : MonoBehaviour {

	public string testPlayerID; // The player's ID.
	public int testLevel; // The player's level.
	public string testHeaderData; // The player's header data.
	public string testPublicData; // The player's public data.
	public string testPrivateData; // The player's private data.
	public string testGetFriendsList; // A user's list of friends' IDs.
	public string testGetHelpRequestsAs; // The player number requesting HR.
	public string testRequestRefund; // The refund code to test.

	private string debugConnectionInfo; // A string that shows the connection information.
	private string debugResultsInfo; // A string that shows result information.
	/// <summary>
	/// Null until a Get Help Requests call succeeds; Send Help passes it as is, and Server sends a
	/// null dictionary as an empty friends field.
	/// </summary>
	private Dictionary<string, string> testHelpRequests; // Stores help requests.

	// Rectangles for our input fields.
	private Rect changeServers;
	private Rect CRC32andMD5;
	private Rect saveGameDataRect;
	private Rect getHeaderDataRect;
	private Rect getPublicDataRect;
	private Rect getPrivateDataRect;
	private Rect getFriendsPublicDataRect;
	private Rect sendHelpRequestRect;
	private Rect getHelpRequestsRect;
	private Rect sendHelpRect;
	private Rect getHelpRect;
	private Rect deleteHelpRect;
	private Rect requestRefundRect;
	private Rect getDLCRect;
	private Rect debugConnectionInfoRect;
	private Rect debugResultsInfoRect;

	#region Loading

	void Start()
	{
		// Assigning Environment also picks the URL (GAME_SERVER_DEV_URL when that setting exists),
		// and each request reads the URL when it is posted, so this runs before any button can be
		// pressed.
		Server.Connection.Environment = Server.ServersEnvironment.Development;
		
		// These assignments replace whatever was set in the Inspector, each time the component
		// starts.
		testPlayerID = "fb-id-100000000000001";
		testLevel = 2;
		testHeaderData = "{\"playerid\":\"x1\",\"pmood5\":\"1\",\"pmood4\":\"2\"}";
		testPublicData = "{\"pname\":\"Sam\",\"lives\":3,\"btimer\":\"\",\"pimg\":\"http:\\/\\/graph.facebook.com\\/100000000000002\\/picture?width=70&height=70\",\"level\":1}";
		testPrivateData = "{\"score\":200,\"pdlc\":\"\",\"talk\":{\"tA\":1,\"tF\":0,\"tS\":1,\"tV\":1},\"t_RU\":1376610360,\"b1\":12,\"b2\":13,\"b3\":14,\"b4\":15,\"b5\":16,\"b6\":17,\"b7\":11,\"b8\":12,\"b9\":13,\"b10\":14,\"b11\":15,\"b12\":16}";
		// Kept with quotes and commas: the buttons split it on commas and Server strips the
		// quotes, so fb-id-100000000000001,fb-id-100000000000002 is what gets posted.
		testGetFriendsList = "\"fb-id-100000000000001\",\"fb-id-100000000000002\"";
		testGetHelpRequestsAs = "true";
		testRequestRefund = "1234567890";
		
		// Assign each input field's rect value here.
		changeServers = new Rect(10.0f, 290.0f, 100.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		// Positions are fixed pixels while sizes scale with Screen.height / 600; on a
		// 1200-pixel-high screen a 150 x 50 button becomes 300 x 100, but rows stay 60 pixels
		// apart. The rects are computed once here, so a later resize does not change them.
		CRC32andMD5 = new Rect(10.0f, 350.0f, 200.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		saveGameDataRect = new Rect(10.0f, 410.0f, 150.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		getHeaderDataRect = new Rect(10.0f, 470.0f, 150.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		getPublicDataRect = new Rect(10.0f, 530.0f, 150.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		getPrivateDataRect = new Rect(10.0f, 590.0f, 150.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		getFriendsPublicDataRect = new Rect(10.0f, 650.0f, 220.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		sendHelpRequestRect = new Rect(10.0f, 710.0f, 180.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		getHelpRequestsRect = new Rect(10.0f, 770.0f, 180.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		sendHelpRect = new Rect(10.0f, 830.0f, 180.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		getHelpRect = new Rect(10.0f, 890.0f, 180.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		deleteHelpRect = new Rect(10.0f, 950.0f, 160.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		requestRefundRect = new Rect(10.0f, 1010.0f, 180.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));
		getDLCRect = new Rect(10.0f, 1070.0f, 180.0f * (Screen.height / 600.0f), 50.0f * (Screen.height / 600.0f));

		// Sits below the last button row; its height is whatever the screen has beyond 1160
		// pixels.
		debugConnectionInfoRect = new Rect(10.0f, 1150.0f, Screen.width - 20.0f, Screen.height - 1160.0f);
		// Anchored 440 pixels from the right edge; at scale 1 its 430-pixel width leaves a
		// 10-pixel margin.
		debugResultsInfoRect = new Rect(Screen.width - 440.0f, 20.0f, 430.0f * (Screen.height / 600.0f), 260.0f * (Screen.height / 600.0f));
	}

	#endregion

	#region UI
	
	// Draws the UI.
	void OnGUI() {
		// Buttons are used here only to show text; the click result is ignored.
		GUI.Button(debugResultsInfoRect, debugResultsInfo);
		// The connection information is shown the same way.
		GUI.Button(debugConnectionInfoRect, debugConnectionInfo);

		// Determine which environment is being used.
		switch(Server.Connection.Environment)
		{
			// The label names the current environment and a click switches to the other one; the
			// new URL applies to requests posted afterwards, not to ones already sent.
			case Server.ServersEnvironment.Development:
			{
				if (GUI.Button(changeServers, "Dev")) {
					Server.Connection.Environment = Server.ServersEnvironment.Production;
				}
			}
			break;
			
			case Server.ServersEnvironment.Production:
			{
				if (GUI.Button(changeServers, "Prod")) {
					Server.Connection.Environment = Server.ServersEnvironment.Development;
				}
			}
			break;
		}

		// Server posts a fixed sentence with its CRC32 and MD5 and reports the values the server
		// returns, so the two sides' hashing can be compared.
		if (GUI.Button(CRC32andMD5, "CRC32 and MD5")) {
			StartCoroutine(
				Server.Connection.TestCRC32andMD5(TestCRC32andMD5Success, 
				                                         GetConnectionInfo));
		}
		
		if (GUI.Button(saveGameDataRect, "Save Game Data")) {
			StartCoroutine(
				Server.Connection.SaveGameData(testPlayerID, testLevel, 
													  testHeaderData, testPublicData, testPrivateData, 
													  SaveGameDataSuccess, 
				                                          GetConnectionInfo));
		}
		
		if (GUI.Button(getHeaderDataRect, "Get Header Data")) {
			StartCoroutine(
				Server.Connection.GetGameData(testPlayerID, Server.DataSegments.HeaderData, 
				                                         GetGameDataSuccess, 
				                                         GetConnectionInfo));
		}
		
		if (GUI.Button(getPublicDataRect, "Get Public Data")) {
			StartCoroutine(
				Server.Connection.GetGameData(testPlayerID, Server.DataSegments.PublicData, 
				                                         GetGameDataSuccess, 
				                                         GetConnectionInfo));
		}
		
		if (GUI.Button(getPrivateDataRect, "Get Private Data")) {
			StartCoroutine(
				Server.Connection.GetGameData(testPlayerID, Server.DataSegments.PrivateData, 
				                                         GetGameDataSuccess, 
				                                         GetConnectionInfo));
		}

		// Split leaves the quotes on each ID; Server's JoinIDs trims them and joins the IDs with
		// commas before posting.
		if (GUI.Button(getFriendsPublicDataRect, "Get Friend's Public Data")) {
			StartCoroutine(
				Server.Connection.GetFriends(testPlayerID, testGetFriendsList.Split(','),
				                                    GetFriendsSuccess,
				                                    GetConnectionInfo));
		}
			
		if (GUI.Button(sendHelpRequestRect, "Send Help Request")) {
			StartCoroutine(
				Server.Connection.SendHelpRequest(testPlayerID, testGetFriendsList.Split(','),
				                                         SendHelpRequestSuccess,
				                                         GetConnectionInfo));
		}

		if (GUI.Button(getHelpRequestsRect, "Get Help Requests")) {
			StartCoroutine(
				Server.Connection.GetHelpRequests(testPlayerID,
				                                         GetHelpRequestsSuccess,
				                                         GetConnectionInfo));
		}

		// Sends the keys of the last fetched help requests; if Get Help Requests has not succeeded
		// yet, the friends field is empty.
		if (GUI.Button(sendHelpRect, "Send Help")) {
			StartCoroutine(
				Server.Connection.SendHelp(testPlayerID, testHelpRequests,
				                                  SendHelpSuccess,
				                                         GetConnectionInfo));
		}

		if (GUI.Button(getHelpRect, "Get Help")) {
			StartCoroutine(
				Server.Connection.GetHelp(testPlayerID,
				                                 GetHelpSuccess,
				                                         GetConnectionInfo));
		}
		
		if (GUI.Button(deleteHelpRect, "Delete Help")) {
			StartCoroutine(
				Server.Connection.DeleteHelp(testPlayerID,
				                                    DeleteHelpSuccess,
				                                         GetConnectionInfo));
		}

		if (GUI.Button(requestRefundRect, "Request Refund")) {
			StartCoroutine(
				Server.Connection.RequestRefund(testRequestRefund,
				                                       RequestRefundSuccess,
				                                       GetConnectionInfo));
		}

		// Asks for region na with versionOnly false, so the reply carries the files as well as the
		// version.
		if (GUI.Button(getDLCRect, "Get DLC")) {
			Debug.Log("Get DLC!");
			StartCoroutine(
				Server.Connection.GetDLC("na",false,
				                                GetDLCSuccess,
				                                GetConnectionInfo));
		}
	}

	#endregion

	#region Functions

	// Displays all possible authenticate result values.
	private void GetConnectionInfo(Server.ConnectionStatus connectionStatus, Server.TransactionStatus transactionStatus, string connectionInfo="") {
		string cs;
		string ts;
		
		// Converts the connection status to its name for the panel.
		switch(connectionStatus) {
		case Server.ConnectionStatus.Fail :
			cs = "Fail";
			break;
		case Server.ConnectionStatus.Success:
			cs = "Success";
			break;
		case Server.ConnectionStatus.DidNotConnect:
			cs = "DidNotConnect";
			break;
		case Server.ConnectionStatus.CurruptedData:
			cs = "CurruptedData";
			break;
		default: // Only to avoid warnings.
			cs = "Invalid status";
			break;
		}
		
		// Server casts the reply's status number straight to TransactionStatus, so a number
		// outside 0 to 2 lands in default.
		switch(transactionStatus) {
		case Server.TransactionStatus.MissingParameters:
			ts = "MissingParameters";
			break;
		case Server.TransactionStatus.Success:
			ts = "Success";
			break;
		case Server.TransactionStatus.Rejected:
			ts = "Rejected";
			break;
		default: // Only to avoid warnings.
			ts = "Unknown value";
			break;
		}
		
		// Overwrites the previous request's text, so only the latest reply shows; a network error,
		// for example, gives Connect Status: DidNotConnect, Data Status: Rejected, followed by an
		// Info line with the error.
		debugConnectionInfo = ("Connect Status: "+cs+", Data Status: "+ts+"\n");
		// When info is present it is added to the status line.
		if(connectionInfo!="") debugConnectionInfo += ("Info: "+connectionInfo+"\n");
	}

	// Call back area for CRC32/MD5 test.
	private void TestCRC32andMD5Success(string result) {
		Debug.Log("TestCRC32andMD5Success(result:'"+result+"')");
		debugResultsInfo = ("TestCRC32andMD5Success(result:'"+result+"')");
	}

	private void SaveGameDataSuccess( bool wasSuccessful ) {
		Debug.Log("SaveGameDataSuccess(result:'"+wasSuccessful+"')");
		debugResultsInfo = ("SaveGameDataSuccess(wasSuccessful:'"+wasSuccessful+"')");
	}
	
	/// <summary>
	/// dateLastSaved is the save time in Unix seconds, as Server parses it from the reply.
	/// </summary>
	private void GetGameDataSuccess(string gameData, uint dateLastSaved=0) {
		Debug.Log("GetGameDataSuccess(result:'"+gameData+"', dateLastSaved:'"+dateLastSaved+"')");
		debugResultsInfo = ("GetGameDataSuccess(gameData:'"+gameData+"', dateLastSaved:'"+dateLastSaved+"')");
	}

	/// <summary>
	/// Lists every key and value of the reply, one per line, replacing the previous result.
	/// </summary>
	private void GetFriendsSuccess(Dictionary<string, string> friends) {
		string allFriends = "";
		foreach(var friend in friends)
		{
			allFriends += "Ket: " + friend.Key + " , Val: " + friend.Value+"\n";
		}
		debugResultsInfo = allFriends;
	}

	private void SendHelpRequestSuccess(ushort numOfFriends) {
		Debug.Log("SendHelpRequestSuccess(numOfFriends:'"+numOfFriends+"')");
		debugResultsInfo = ("SendHelpRequestSuccess(numOfFriends:'"+numOfFriends+"')");
	}

	private void GetHelpRequestsSuccess(Dictionary<string, string> helpRequests) {
		Debug.Log("GetHelpRequestsSuccess(helpRequests.Count:'"+helpRequests.Count+"')");
		debugResultsInfo = ("GetHelpRequestsSuccess(helpRequests.Count:'"+helpRequests.Count+"')");
		// Kept for the Send Help button, which posts these keys.
		testHelpRequests = helpRequests;
	}

	private void SendHelpSuccess(ushort numOfFriends) {
		Debug.Log("SendHelpSuccess(numOfFriends:'"+numOfFriends+"')");
		debugResultsInfo = ("SendHelpSuccess(numOfFriends:'"+numOfFriends+"')");
	}
	
	private void GetHelpSuccess(Dictionary<string, string> helpRequests) {
		Debug.Log("GetHelpSuccess(helpRequests.Count:'"+helpRequests.Count+"')");
		debugResultsInfo = ("GetHelpSuccess(helpRequests.Count:'"+helpRequests.Count+"')");
	}

	private void DeleteHelpSuccess(bool success) {
		Debug.Log("DeleteHelpSuccess(success:'"+success+"')");
		debugResultsInfo = ("DeleteHelpSuccess(success:'"+success+"')");
	}

	private void RequestRefundSuccess(string playerID, string refundCode, bool infiniteCode, byte resourceType, string value) {
		// Only the value is shown; the player, code, reuse flag and resource type are received but
		// not displayed.
		Debug.Log("RequestRefundSuccess(value:'"+value+"')");
		debugResultsInfo = ("RequestRefundSuccess(value:'"+value+"')");
	}

	/// <summary>
	/// Logs under the RequestRefund name; nothing passes this method anywhere.
	/// </summary>
	private void ValidateRefundSuccess(byte resourceType, string value) {
		Debug.Log("RequestRefundSuccess(value:'"+value+"')");
		debugResultsInfo = ("RequestRefundSuccess(value:'"+value+"')");
	}

	private void GetDLCSuccess(string DLCVersion, Dictionary<string, byte[]> DLCFiles) {
		// The count leaves out the version entry, which Server skips while decoding the files from
		// base64.
		Debug.Log("GetDLCSuccess(DLCVersion:'"+DLCVersion+"',packages:'"+DLCFiles.Count+"')");
		debugResultsInfo = ("GetDLCSuccess(DLCVersion:'"+DLCVersion+"',packages:'"+DLCFiles.Count+"')");
	}

	#endregion

}
