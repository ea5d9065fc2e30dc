using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

//! SocialUserData structure.
/*!
	This structure represents generic user data.
*/

[Serializable]
public class SocialUserData {

	//! Is this a new user?
	public bool m_isNew;

	//! Stores the social network type.
	public SocialType m_type = SocialType.NONE;

	//! Stores the user's social ID.
	public string m_id;

	//! Stores the account's user name.
	public string m_userName;

	//! Stores the player's first name.
	public string m_playerName;

	//! Stores the user's first name.
	public string m_firstName;

	//! Stores the user's last name.
	public string m_lastName;

	//! Stores the user's email address.
	public string m_email;

	//! Stores the URL to the user's social page.
	public string m_link;

	//! Stores the user's picture as a texture.
	public Texture2D m_picture;

	//! Stores the URL of the user's avatar.
	public string m_pictureURL;

	//! Stores the local path to the player's avatar.
	public string m_localPictureURL;

	// Stores the type hashtable for the XML serialization.
	private static Dictionary<string, int> m_typeHashtable;

	// Stores the promotion hashtable for the XML serialization.
	private static Dictionary<string, int> m_promotionHashtable;

	// Stores the persona hashtable for the XML serialization.
	private static Dictionary<string, int> m_personaHashtable;

	//! Set if new user.
	public bool IsNew {
		set {
			m_isNew = value;
		}
	}

	//! Set the type.
	public SocialType Type {
		set {
			m_type = value;
		}
	}

	//! Set the social ID.
	public string Id {
		set {
			m_id = value;
		}
	}

	//! Set the user name.
	public string UserName {
		set {
			m_userName = value;
		}
	}

	//! Set the player's first name.
	public string PlayerName {
		set {
			m_playerName = value;
		}
	}

	//! Set the first name.
	public string FirstName {
		set {
			m_firstName = value;
		}
	}

	//! Set the last name.
	public string LastName {
		set {
			m_lastName = value;
		}
	}

	//! Set the email.
	public string Email {
		set {
			m_email = value;
		}
	}

	//! Sets the URL to the social page of the user.
	public string Link {
		set {
			m_link = value;
		}
	}
	
	//! Sets the picture.
	public Texture2D Picture {
		set {
			m_picture = value;

			if (m_picture != null) {
				SavePicture();
			}
		}
	}
	
	//! Sets the picture URL.
	public string PictureURL {
		set {
			m_pictureURL = value;
		}
	}
	
	//! Sets the LocalPictureURL.
	public string LocalPictureURL {
		set {
			m_localPictureURL = value;
		}
	}
	
	//! Updates the data.
	/*!
		Updates the data to match the provided parameter.
		\param data The new data to update this structure with.
	*/

	public void Update(SocialUserData data) {
		// Store the data if it can be stored.
		IsNew = data.m_isNew;
		Type = data.m_type;
		Id = data.m_id;
		FirstName = data.m_firstName;
		LastName = data.m_lastName;
		UserName = data.m_userName;
		PlayerName = data.m_playerName;
		Email = data.m_email;
		Link = data.m_link;
		PictureURL = data.m_pictureURL;
		LocalPictureURL = data.m_localPictureURL;

		// Set the previously stored picture.
		Picture = data.m_picture;
	}

	//! Resets the data.
	/*!
		Resets the data to default values.
	*/

	public void Clear() {
		// Reset the data to the default parameters.
		IsNew = true;
		Type = SocialType.NONE;
		Id = "";
		FirstName = "";
		LastName = "";
		UserName = "";
		PlayerName = "";
		Email = "";
		Link = "";
		Picture = null;
		PictureURL = "";
		LocalPictureURL = "";
	}

	//! Loads data from an XML node.
	/*!
		\param nodeList The XML node to load data from.
	*/

	public void FromXML(XmlNodeList nodeList) {
		// Store the data from the fields.
		string fieldName;

		foreach (XmlNode field in nodeList) {
			fieldName = field.Attributes[0].Value;

			if (fieldName == "is_new")
				IsNew = (field.InnerText == "False" ? false : true);
			
			else if (fieldName == "type")
				Type = (SocialType)Enum.Parse(typeof(SocialType), field.InnerText);
			
			else if (fieldName == "id")
				Id = field.InnerText;
			
			else if (fieldName == "first_name")
				FirstName = field.InnerText;
			
			else if (fieldName == "last_name")
				LastName = field.InnerText;
			
			else if (fieldName == "user_name")
				UserName = field.InnerText;
			
			else if (fieldName == "player_name")
				PlayerName = field.InnerText;
			
			else if (fieldName == "email")
				Email = field.InnerText;

			else if (fieldName == "link")
				Link = field.InnerText;
			
			else if (fieldName == "picture_url")
				PictureURL = field.InnerText;

			else if (fieldName == "local_picture_url") {
                LocalPictureURL = field.InnerText;
				LoadPicture();
			}
		}
	}

	//! Deletes the picture file from storage.
	public void DeletePicture() {
		// If a local picture exists then delete the file.
		if (!String.IsNullOrEmpty(m_localPictureURL)) {
			// Try to
			try {
				// Delete the file.
				Storage.Delete(m_localPictureURL);
			}
			
			// Otherwise catch the error and print the error message.
			catch (Exception e) {
                Debug.LogWarning(e.Message);
			}

            #if UNITY_WEBPLAYER 
            // delete from player prefs in web player 
            PlayerPrefs.DeleteKey(m_localPictureURL); 
            #endif
		}
	}
	
	//! Saves the picture to storage.
	public void SavePicture() {
		// If the user data ID is null then do not save the picture.
		if (String.IsNullOrEmpty(m_id)) {
			return;
		}
		// If there is no picture then return.
		if (m_picture == null) {
			return;
		}

		// Delete the previous picture.
		DeletePicture();

		// Create the path.
		string path = m_id + "_" + m_type.ToString() + ".png";
		
		// Try to
		try {
		    m_localPictureURL = Storage.Save (path, Storage.EncodeTexture2D (m_picture));
		}
		// Otherwise catch the error and print the error message.
		catch (Exception e) {
            Debug.LogWarning(e.Message);
        }
        #if UNITY_WEBPLAYER 
        // Directly save to player prefs in web player 
        PlayerPrefs.SetString (path, Convert.ToBase64String(Storage.EncodeTexture2D (m_picture)));
        PlayerPrefs.Save();
        #endif
	}
	
	//! Loads the picture from storage.
	public void LoadPicture() {

        #if UNITY_WEBPLAYER
        if (PlayerPrefs.HasKey (m_localPictureURL)) 
        { 
            Picture = Storage.DecodeTexture2D(Convert.FromBase64String(PlayerPrefs.GetString(m_localPictureURL)));
            PictureURL = m_localPictureURL; 
        }
        else
            Picture = null; 
        return;
        #endif

		// If the local picture doesn't exist then return.
		if (String.IsNullOrEmpty(m_localPictureURL)) {
			return;
		}

		// Check if the storage contains the local picture.
		if (!Storage.Contains(m_localPictureURL)) {
			// Picture url doesn't match local url.
			if(m_pictureURL != "http://graph.facebook.com/"+m_id+"/picture?width=70&height=70"){
				FBUtil.DownloadCoroutine(m_pictureURL,result=>{
					Texture2D texture = result.Texture;

					// Set the picture.
					Picture = texture;
					Storage.Save(m_localPictureURL,texture.EncodeToPNG());
				});
				return;
			}
			// Local url doesn't exist set local url to picture url.
			else m_localPictureURL = m_pictureURL;
		}

		// Load the picture bytes from storage.
		Texture2D picture = new Texture2D(1, 1);
		picture.LoadImage(Storage.Load (m_localPictureURL));

		// Set the picture.
		Picture = picture;

		// Set the web URL.
		PictureURL = m_localPictureURL;
	}
}
