/*
 * Drives the social test screen through button clicks and direct calls, and checks the logged
 * lines, the state of SocialFacebook and the pictures kept in Storage. Before each test the
 * Facebook login and failure flag are cleared, the engine is reset and the social screen is
 * opened. The screen controller's first item is the Facebook network. Click runs frames until
 * idle, so any login, request or picture download a button starts has finished before the asserts.
 * FB.FailNext makes the next answer fail, and AddTwitter adds a second network for the initialize
 * and save cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

// The social screen (SocialTestUI on SocialController and SocialFacebook) against the Facebook stand-in.
public class SocialTests
{
	readonly SocialController controller;
	readonly SocialFacebook facebook;

	public SocialTests()
	{
		// The Facebook login and failure flag are cleared apart from the engine, so every test
		// starts logged out with answers succeeding.
		FB.Logout();
		FB.FailNext = false;
		EngineLoop.Reset();
		Screens.Social();
		controller = SocialController.Instance;
		facebook = (SocialFacebook)controller.m_items[0];
		// Lets the screen's start-up run before any test clicks.
		EngineLoop.RunUntilIdle();
	}

	static void Click(string label)
	{
		EngineLoop.Click(label);
		EngineLoop.RunUntilIdle();
	}

	/// <summary>
	/// Matches a substring, so prefixes such as [facebook] or a level tag need not be given.
	/// </summary>
	static void AssertLogged(string text) =>
		Assert.Contains(EngineLoop.Lines, l => l.Contains(text));

	// A second network beside Facebook, as a scene may hold.
	void AddTwitter()
	{
		// Appended after Facebook in m_items, so it comes second, as the initialize results and
		// the XML order show.
		SocialItem twitter = controller.gameObject.AddComponent<SocialItem>();
		twitter.m_type = SocialType.TWITTER;
		controller.m_items.Add(twitter);
	}

	[Fact]
	public void ConnectLogsInAndFetchesTheUsersIdNameEmailAndAvatar()
	{
		Click("Connect Facebook");
		// A connect logs the user, stores the email in PlayerPrefs and downloads the 50-pixel-wide
		// avatar into Storage.
		AssertLogged("ConnectSuccess(type:'FACEBOOK', id:'100001', name:'Alex')");
		AssertLogged("[Info] user_email_alex.sample@example.test");
		Assert.Equal("alex.sample@example.test", PlayerPrefs.GetString("email"));
		Assert.True(facebook.m_connected);
		Assert.Equal(FB.GetImageUrl("100001"), facebook.m_userData.m_pictureURL);
		Assert.Equal(50, facebook.m_userData.m_picture.width);
		Assert.True(Storage.Contains(facebook.m_userData.m_localPictureURL));
	}

	[Fact]
	public void ConnectWithAValidSessionReportsTheUser()
	{
		// Logging in directly first gives an open session that Connect then finds.
		FB.Login("public_profile,email", null);
		Click("Connect Facebook");
		AssertLogged("ConnectSuccess(type:'FACEBOOK', id:'100001', name:'Alex')");
		Assert.True(facebook.m_connected);
	}

	[Fact]
	public void DisconnectForgetsTheLogin()
	{
		Click("Connect Facebook");
		Click("Disconnect Facebook");
		AssertLogged("[facebook] Alex Sample logged out");
		Assert.False(facebook.m_connected);
		// After the disconnect, publishing fails.
		Click("Publish on Facebook feed");
		AssertLogged("PublishFail(text:'PublishOnWall')");
	}

	[Fact]
	public void PublishPostsOnTheFeed()
	{
		Click("Connect Facebook");
		Click("Publish on Facebook feed");
		AssertLogged("[facebook] Alex Sample posted on the feed: Come and play - Play with me (http://127.0.0.1/)");
		AssertLogged("PublishSuccess(cancelled:'False')");
	}

	[Fact]
	public void RequestGoesToTheFriendsWhoDontPlay()
	{
		Click("Connect Facebook");
		Click("Request a friend in Facebook");
		// Only the friends who don't play, 100003 and 100005, get the request.
		AssertLogged("[facebook] request 'Play with me' sent to Cal Placeholder, Eli Fixture");
		AssertLogged("RequestSuccess(cancelled:'False', friends:'100003,100005')");
	}

	[Fact]
	public void GetFriendsKeepsTheFriendsWhoPlayAndTheirPictures()
	{
		Click("Connect Facebook");
		Click("Get friends from Facebook");
		// Only the friends who play are kept, and each gets a downloaded picture.
		AssertLogged("GetFriendsSuccess(cancelled:'False', friends:'100002 Bea Tester,100004 Dee Standin')");
		foreach (SocialUserData friend in facebook.m_friendsData.Values)
		{
			Assert.Equal(FB.GetImageUrl(friend.m_id), friend.m_pictureURL);
			Assert.Equal(50, friend.m_picture.width);
			Assert.True(Storage.Contains(friend.m_localPictureURL));
		}
	}

	[Fact]
	public void AFriendsPictureThatFailsLeavesTheOthersToDownload()
	{
		Click("Connect Facebook");
		// This friend's picture URL cannot answer, yet the done callback must still come and the
		// other friend's picture must still load.
		facebook.AddFriend(new SocialUserData { m_id = "1", m_pictureURL = "http://127.0.0.1:1/1.png" });
		bool downloaded = false;
		facebook.GetFriendsRequest(null, null, () => downloaded = true);
		EngineLoop.RunUntilIdle();
		Assert.True(downloaded);
		Assert.Equal(50, facebook.m_friendsData["100004"].m_picture.width);
	}

	[Theory]
	[InlineData("Connect Facebook", "ConnectFail(type:'FACEBOOK', text:'Login')")]
	[InlineData("Publish on Facebook feed", "PublishFail(text:'PublishOnWall')")]
	[InlineData("Request a friend in Facebook", "RequestFail(text:'SendRequest')")]
	[InlineData("Get friends from Facebook", "GetFriendsFail(text:'GetFriendsRequest')")]
	public void AFailedAnswerCallsTheFailure(string button, string logged)
	{
		// Every case except Connect needs a login first. The login is made before FailNext is set,
		// so only the tested call fails.
		if (button != "Connect Facebook")
			Click("Connect Facebook");
		FB.FailNext = true;
		Click(button);
		AssertLogged(logged);
		// No Success line may appear other than the earlier Connect one.
		Assert.DoesNotContain(EngineLoop.Lines, l => l.Contains("Success(") && !l.StartsWith("Connect"));
	}

	[Fact]
	public void InitializeOnceThenReportsNothingLeft()
	{
		AddTwitter();
		List<string> results = new List<string>();
		// The first call initializes both networks and reports each. The second finds nothing left
		// and passes that message to its failure callback.
		controller.Initialize(SocialType.ALL, (t, ok) => results.Add(t + " " + ok), results.Add);
		controller.Initialize(SocialType.ALL, null, results.Add);
		// A failure resets the callbacks: they are not called again.
		controller.Initialize(SocialType.FACEBOOK);
		Assert.Equal(new[] {
			"FACEBOOK True",
			"TWITTER True",
			"All social networks are already initialized" }, results);
		AssertLogged("[Init] SocialController [InitializeSuccess]");
	}

	[Fact]
	public void FriendsAreRefreshedOnlyAfterTheRefreshTimer()
	{
		Click("Connect Facebook");
		List<string> results = new List<string>();
		// A refresh 23 hours old is too recent, so the request calls back nothing and only notes
		// the time in m_debugLastRefresh.
		facebook.LastRefresh = DateTime.Now.AddHours(-23);
		controller.GetFriendsRequest(SocialType.FACEBOOK, c => results.Add("success"), results.Add, () => results.Add("downloaded"));
		EngineLoop.RunUntilIdle();
		Assert.Empty(results);
		Assert.StartsWith("Friend refresh: ", facebook.m_debugLastRefresh);

		// At exactly DataRefreshTimer hours old the friends are fetched again, calling success and
		// then downloaded.
		facebook.SetLastRefresh(DateTime.Now.AddHours(-controller.DataRefreshTimer));
		controller.GetFriendsRequest(SocialType.FACEBOOK, c => results.Add("success"), results.Add, () => results.Add("downloaded"));
		EngineLoop.RunUntilIdle();
		Assert.Equal(new[] { "success", "downloaded" }, results);
	}

	[Fact]
	public void SocialDataIsSavedAsXmlAndAUserIsReadBack()
	{
		// Set beforehand so the user is written and read back as FACEBOOK.
		facebook.m_userData.Type = SocialType.FACEBOOK;
		Click("Connect Facebook");
		Click("Get friends from Facebook");
		AddTwitter();
		facebook.OnInitComplete();

		XmlDocument xml = new XmlDocument();
		xml.Load(Path.Combine(Storage.Path, "social.xml"));
		// One manager element per network, in m_items order.
		Assert.Equal(new[] { "FACEBOOK", "TWITTER" }, xml.SelectNodes("/social/manager/@type").Cast<XmlNode>().Select(n => n.Value));
		// Two friend_data elements, one for each friend the Get friends click kept.
		Assert.Equal(2, xml.SelectNodes("/social/manager/friend_data").Count);
		SocialUserData user = new SocialUserData();
		// Reading the fields back sets m_pictureURL to the local picture path and loads that
		// 50-pixel picture.
		user.FromXML(xml.SelectNodes("/social/manager/user_data/field"));
		Assert.Equal(SocialType.FACEBOOK, user.m_type);
		Assert.Equal(new[] { "100001", "Alex", facebook.m_userData.m_localPictureURL },
			new[] { user.m_id, user.m_playerName, user.m_pictureURL });
		Assert.Equal(50, user.m_picture.width);
	}

	[Fact]
	public void UserPicturesAreKeptInStorage()
	{
		SocialUserData user = new SocialUserData { m_id = "42", m_type = SocialType.FACEBOOK };
		// Setting Picture on a user with an id stores it in Storage as id_type.png, here
		// 42_FACEBOOK.png.
		user.Picture = new Texture2D(8, 8);
		Assert.Equal(Path.Combine(Storage.Path, "42_FACEBOOK.png"), user.m_localPictureURL);
		Assert.True(Storage.Contains(user.m_localPictureURL));

		SocialUserData copy = new SocialUserData();
		// Update copies the id and the local path, so the copy points at the same stored file.
		copy.Update(user);
		Assert.Equal(new[] { "42", user.m_localPictureURL }, new[] { copy.m_id, copy.m_localPictureURL });
		SocialUserData loaded = new SocialUserData { m_id = "42", m_type = SocialType.FACEBOOK, m_localPictureURL = user.m_localPictureURL };
		loaded.LoadPicture();
		Assert.Equal(8, loaded.m_picture.width);

		user.DeletePicture();
		Assert.False(Storage.Contains(user.m_localPictureURL));
		// Missing from storage: downloaded from its picture URL and saved again.
		loaded.m_pictureURL = FB.GetImageUrl("42");
		loaded.m_picture = null;
		loaded.LoadPicture();
		EngineLoop.RunUntilIdle();
		// The new picture is the downloaded 50-pixel one, not the earlier 8-pixel texture.
		Assert.Equal(50, loaded.m_picture.width);
		Assert.True(Storage.Contains(user.m_localPictureURL));

		copy.Clear();
		// Clear returns the user to the blank state of a new one.
		Assert.Equal(new object[] { true, SocialType.NONE, "", null }, new object[] { copy.m_isNew, copy.m_type, copy.m_id, copy.m_picture });
		SocialUserData anonymous = new SocialUserData();
		// A user with no id gets no local file.
		anonymous.Picture = new Texture2D(8, 8);
		Assert.Null(anonymous.m_localPictureURL);
	}

	[Fact]
	public void LoadPictureMakesAPictureFromAUrlTheUsersPicture()
	{
		SocialUserData user = new SocialUserData { m_id = "100004" };
		// The controller sets the URL on the user, downloads the picture and keeps a copy in
		// Storage.
		controller.LoadPicture(FB.GetImageUrl("100004"), user);
		EngineLoop.RunUntilIdle();
		Assert.Equal(FB.GetImageUrl("100004"), user.m_pictureURL);
		Assert.Equal(50, user.m_picture.width);
		Assert.True(Storage.Contains(user.m_localPictureURL));
	}
}
