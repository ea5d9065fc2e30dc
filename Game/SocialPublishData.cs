using UnityEngine;
using System;

//! SocialPublishData class.
/*!
	This class represents a message to be published on the user\'s wall or feed.
*/

[Serializable]
public class SocialPublishData {

	//! URL for the target of the post.
	public string m_link;

	//! The name of the target.
	public string m_linkName;

	//! The caption of the target.
	public string m_linkCaption;

	//! A description of the target.
	public string m_linkDescription;

	//! URL of the image.
	public string m_imgURL;

	//! Reference string.
	public string m_reference;

	//! Constructor.
	public SocialPublishData(
	    string link, 
	    string linkName, 
	    string linkCaption,
	    string linkDescription, 
	    string imgURL, 
	    string reference) {
		
		// Fields are stored as given. Null is accepted for any of them and is passed straight to
		// the network call.
		m_link = link;
		m_linkName = linkName;
		m_linkCaption = linkCaption;
		m_linkDescription = linkDescription;
		m_imgURL = imgURL;
		m_reference = reference;
	}

}
