using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections;
using System.Collections.Generic;

//! SocialController class.
/*!
	This class manages the social item network.
*/

public class SocialController : Manager< SocialItem > {

	//! The social controller of the scene, set when it wakes.
	public static SocialController Instance {
		get {
			return (SocialController)instance;
		}
	}

	//! Does the test UI hand its callbacks on to this manager?
	public bool m_initManager = false;

	//! Is the data loaded from XML?
	private bool m_loadFromXML = true;

	// XML file path.
	public string m_xmlFile = "";

	
	//! The request refresh timer
	public int DataRefreshTimer = 24;

	// Called when this manager is initialized with success.
	private Action<SocialType, bool> InitializeSuccessCallback;
	
	// Called when this manager is initialized with a failure.
	private Action <string> InitializeFailCallback;

	// The type that the last initialization was asked for.
	private SocialType m_initType;

	//! Set to load from XML.
	public bool LoadFromXML {
		set {
			m_loadFromXML = value;
		}
	}

	//! Set the name of the XML file.
	/*!
		\param path The string to set the name to.
	*/

	public string XMLFile {
		set {
			m_xmlFile = value;
		}
	}
	
	//! Initializes a social item or all of them.
	/*!
		\param type The SocialType to initialize or SocialType.ALL to initialize all social items.
		\param success Success callback function.
		\param failure Failure callback function.
	*/
	
	public void Initialize(SocialType type=SocialType.ALL, Action< SocialType, bool > success=null, Action<string> failure=null) {
		bool found = false;
		m_initType = type;
		
		// Store the callbacks.
		if (success != null)
			InitializeSuccessCallback += success;
		
		if (failure != null)
			InitializeFailCallback += failure;
		
		// Initialize the particular network if a specific type was provided.
		if (type != SocialType.ALL) {
			// Loop through each social network managed.
			foreach (SocialItem socialNetwork in m_items) {
				if (socialNetwork.m_type == type && !socialNetwork.m_init) {
					// Store the success callback from the social network.
					socialNetwork.Initialize(InitializeSuccess);
					found = true;
				}
			}
			
			if(!found && InitializeFailCallback != null)
				InitializeFailCallback("Social network type does not exist or has already been initialized: "+type.ToString());
		}
		// Otherwise initialize all of the networks in the list.
		else {
			// Loop through each social network managed that is not already initialized.
			foreach (SocialItem socialNetwork in m_items) {
				if(!socialNetwork.m_init) {
					// Store the success callback from the social network.
					socialNetwork.Initialize(InitializeSuccess);
					found = true;
				}
			}
			
			if(!found && InitializeFailCallback != null)
				InitializeFailCallback("All social networks are already initialized");
		}

		// Reset the callback functions after a failure.
		if (!found) {
			InitializeSuccessCallback = null;
			InitializeFailCallback = null;
		}
	}

	//! Called when a social network item is successfully initialized.
	/*!
		\param type The type of social network initialized.
	*/
	
	void InitializeSuccess(SocialType type) {
		LoggingController.LogAdd("SocialController [InitializeSuccess]","Init");

		// Call the manager callback function.
		if (InitializeSuccessCallback != null) {
			InitializeSuccessCallback(type, true);
		}

		// Keep the callback functions while other networks of an initialization of all are not initialized yet.
		if (m_initType == SocialType.ALL) {
			foreach (SocialItem socialNetwork in m_items) {
				if (socialNetwork.m_type != type && !socialNetwork.m_init)
					return;
			}
		}

		// Reset the callback functions.
		InitializeSuccessCallback = null;
		InitializeFailCallback = null;
	}

	//! Attempts to connect to the particular social network.
	/*!
		\param type The social network type to connect to.
		\param success The callback function of type Action<SocialType> to call when connection is successful.Default = *null*.
		\param failure The callback function of type Action<SocialType, string> to call when connection fails.Default = *null*.
	*/
	
	public void Connect(SocialType type, Action<SocialType> success=null, Action<SocialType, string> failure=null) {
		// Loop through each item.
		foreach (SocialItem item in m_items) {
			// Connect to the social network.
			if (item.m_type == type) {
				item.Connect(success, failure);
			}
		}
	}
	
	//! Attempts to disconnect from the particular social network.
	/*!
		\param type The social network type to disconnect from.
	*/
	
	public void Disconnect(SocialType type) {
		// Loop through each item.
		foreach (SocialItem item in m_items) {
			// Disconnect from the social network.
			if (item.m_type == type) {
				item.Disconnect();
			}
		}
	}
	
	//! Publishes data on the current user's feed with success and failure callback.
	/*!
		Only tested with Facebook.
		\param type The social network type to publish data in.
		\param data The data.
		\param success A callback function of type Action<bool> called when the publish succeeds.
		\param failure A callback function of type Action<string> called when the publish is not successful.
	*/
	
	public void PublishOnWall(SocialType type, SocialPublishData data, Action<bool> success=null, Action<string> failure=null) {
		// Publish on every item found with the same type.
		foreach (SocialItem socialItem in m_items) {
			if (socialItem.m_type == type) {
				socialItem.PublishOnWall(data, success, failure);
			}
		}
	}
	
	//! Sends a request.
	/*!
		FB tested only. Crucial: This function must be called with a button pressed event in order for the dialog to show.
		\param type The social network type to request friends from.
		\param data The request data.
		\param success A callback function of type Action< bool, List<string> > called when the request succeeds.
		\param failure A callback function of type Action<string> called when the request fails.
	*/
	
	public void SendRequest(SocialType type, SocialPublishData data, Action<bool, List<string> > success=null, Action<string> failure=null) {
		// Send a request to the user with the correct social type.
		foreach (SocialItem socialItem in m_items) {
			if (socialItem.m_type == type) {
				socialItem.SendRequest(data, success, failure);
			}
		}
	}

	//! Gets the user's friends.
	/*!
		\param type The social network type to request friends from.
		\param success A callback function of type Action<bool> called when the request succeeds.
		\param failure A callback function of type Action<string> called when the request is not successful.
		\param dlComplete A callback function of type Action called when the download is complete.
	*/
	
	public void GetFriendsRequest(SocialType type, Action<bool> success=null, Action<string> failure=null, Action dlComplete=null) {
		// Get the user's friends.
		foreach (SocialItem socialItem in m_items) {
			if (socialItem.m_type == type && (DateTime.Now- socialItem.LastRefresh).TotalHours >= DataRefreshTimer) {
				socialItem.GetFriendsRequest(success, failure, dlComplete);
			}
		}
	}


	//! Saves data to an XML file.
	public void ToXML() {
		// Create a new string builder.
		StringBuilder builder = new StringBuilder();

		// Create a new XML writer.
		XmlWriterSettings settings = new XmlWriterSettings();
		settings.Indent = true;
		settings.IndentChars = "\t";

		using (XmlWriter writer = XmlWriter.Create(builder, settings)) {
			// Start the document.
			writer.WriteStartDocument();

			// Start the root element, which holds every item.
			writer.WriteStartElement("social");

			// Loop through each item.
			foreach (SocialItem item in m_items) {
				// Start the item.
				writer.WriteStartElement("manager");
				writer.WriteAttributeString("type", item.m_type.ToString());

				// Save the last refresh data.
				if (!item.m_connected) {
					writer.WriteStartElement("field");
					writer.WriteAttributeString("name", "last_refresh");
					writer.WriteString(item.m_debugLastRefresh);
					writer.WriteEndElement();
				}

				// Save the user data.
				else {
					// Save the user data if it exists and the user is connected.
					if (item.m_userData.m_id != null && item.m_userData.m_id != "") {
						// Store the user data.
						writer.WriteStartElement("user_data");

						// Set the account type.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "type");
						writer.WriteString(item.m_userData.m_type.ToString());
						writer.WriteEndElement();
						
						// Set the ID.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "id");
						writer.WriteString(item.m_userData.m_id);
						writer.WriteEndElement();
						
						// Set the first name.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "first_name");
						writer.WriteString(item.m_userData.m_firstName);
						writer.WriteEndElement();
						
						// Set the last name.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "last_name");
						writer.WriteString(item.m_userData.m_lastName);
						writer.WriteEndElement();
						
						// Set the user name.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "user_name");
						writer.WriteString(item.m_userData.m_userName);
						writer.WriteEndElement();
						
						// Set the player name.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "player_name");
						writer.WriteString(item.m_userData.m_playerName);
						writer.WriteEndElement();
						
						// Set the email.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "email");
						writer.WriteString(item.m_userData.m_email);
						writer.WriteEndElement();
						
						// Set the URL.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "link");
						writer.WriteString(item.m_userData.m_link);
						writer.WriteEndElement();
						
						// Set the avatar URL.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "picture_url");
						writer.WriteString(item.m_userData.m_pictureURL);
						writer.WriteEndElement();
						
						// Set the local avatar URL.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "local_picture_url");
						writer.WriteString(item.m_userData.m_localPictureURL);
						writer.WriteEndElement();

						writer.WriteEndElement();
					}

					// Store the user's friends.
					foreach (KeyValuePair<string, SocialUserData> friendData in item.m_friendsData) {
						// Store the friend data.
						writer.WriteStartElement("friend_data");

						// Set the entry ID.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "entry_id");
						writer.WriteString(friendData.Key);
						writer.WriteEndElement();
						
						// Set the account type.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "type");
						writer.WriteString(friendData.Value.m_type.ToString());
						writer.WriteEndElement();
						
						// Set the ID.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "id");
						writer.WriteString(friendData.Value.m_id);
						writer.WriteEndElement();
						
						// Set the first name.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "first_name");
						writer.WriteString(friendData.Value.m_firstName);
						writer.WriteEndElement();
						
						// Set the last name.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "last_name");
						writer.WriteString(friendData.Value.m_lastName);
						writer.WriteEndElement();
						
						// Set the user name.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "user_name");
						writer.WriteString(friendData.Value.m_userName);
						writer.WriteEndElement();
						
						// Set the player name.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "player_name");
						writer.WriteString(friendData.Value.m_playerName);
						writer.WriteEndElement();
						
						// Set the email.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "email");
						writer.WriteString(friendData.Value.m_email);
						writer.WriteEndElement();
						
						// Set the URL.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "link");
						writer.WriteString(friendData.Value.m_link);
						writer.WriteEndElement();
						
						// Set the avatar URL.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "picture_url");
						writer.WriteString(friendData.Value.m_pictureURL);
						writer.WriteEndElement();
						
						// Set the local avatar URL.
						writer.WriteStartElement("field");
						writer.WriteAttributeString("name", "local_picture_url");
						writer.WriteString(friendData.Value.m_localPictureURL);
						writer.WriteEndElement();

						writer.WriteEndElement();
					}

					// Save the last refresh data.
					writer.WriteStartElement("field");
					writer.WriteAttributeString("name", "last_refresh");
					writer.WriteString(item.m_debugLastRefresh);
					writer.WriteEndElement();
				}

				// End the item.
				writer.WriteEndElement();
			}

			// End the root element and the document.
			writer.WriteEndElement();
			writer.WriteEndDocument();
		}

		// Save to XML file.
		StreamWriter xmlWriter;
		xmlWriter = new StreamWriter(Storage.Path + "/" + m_xmlFile, false, Encoding.Unicode);
		xmlWriter.Write(builder);
		xmlWriter.Close();
	}

	//! Load a picture from a URL.
	/*!
		\param picURL The picture URL.
		\param userData The social user data containing information about the player.
	*/

	public void LoadPicture(string picURL, SocialUserData userData) {
		// Load the picture if given a URL.
		if (picURL != "") {
			// Start the path loading.
			StartCoroutine(PullPictureFromURL(picURL, userData));
        }
	}
	
	// Pulls a picture from the given URL.
	/*!
		\param picURL The picture URL.
		\param userData The social user data containing information about the player.
	*/
	
	IEnumerator PullPictureFromURL(string picURL, SocialUserData userData) {
		// Connect with the server with the provided URL string.
		WWW www = new WWW(picURL);
		
		yield return www;
		
		if (String.IsNullOrEmpty(www.error)) {
			// Store the picture.
			userData.Picture = www.texture;
			userData.PictureURL = picURL;
            #if UNITY_WEBPLAYER
            string b64 = Convert.ToBase64String(www.bytes);
            Application.ExternalCall("SocialManager_SendConnectionInfoFromUrl", picURL, b64);
            #endif
		}
	}
	
}
