// The social screen's scene, built in code as the scene file would hold it.
using System.Collections.Generic;
using UnityEngine;

public static partial class Screens
{
	public static void Social()
	{
		GameObject social = new GameObject("SocialController");
		// The GameObject stays inactive until SocialFacebook and SocialController have their
		// fields and item list, so their Awake runs with these values when it is reactivated
		// below.
		social.SetActive(false);
		SocialFacebook facebook = social.AddComponent<SocialFacebook>();
		facebook.m_type = SocialType.FACEBOOK;
		facebook.m_loginOptions = "public_profile,email";
		facebook.m_userData = new SocialUserData();
		SocialController controller = social.AddComponent<SocialController>();
		controller.m_root = true;
		controller.m_initManager = true;
		controller.m_xmlFile = "social.xml";
		// SocialController reaches the Facebook item through this list, which holds the component
		// added above on the same GameObject.
		controller.m_items = new List<SocialItem> { facebook };
		social.SetActive(true);

		GameObject ui = new GameObject("SocialTestUI");
		// Same pattern: inactive while the skin and the publish data are set.
		ui.SetActive(false);
		SocialTestUI test = ui.AddComponent<SocialTestUI>();
		test.m_guiSkin = new GUIStyle();
		test.m_publishData = new SocialPublishData("http://127.0.0.1/", "Come and play", "Play with me",
			"A post from the social test screen", "", "social_test");
		ui.SetActive(true);
	}
}
