/*
 * Unity component whose public fields, two SocialPublishData objects and two strings, can be set
 * in the Inspector; it adds an OnGUI hook, two methods taking a count, and server load success and
 * failure callbacks.
 */
using UnityEngine;

public class SSDSocialTestUI : MonoBehaviour
{
    public SocialPublishData m_requestData;
    public SocialPublishData m_publishData;
	
	/// <summary>
	/// Starts false, so restoring is not offered at startup.
	/// </summary>
	private bool canRestore = false;
	
	public string toEncrypt;
	public string toDecrypt;
	
	void OnGUI()
	{
	}

	public void FakeValidatedRequests(int count)
	{
	}
	
	public void FakeHelpRequests(int count)
	{
	}

	private void LoadGameOnServerSuccess (string version, int level, int premiumCurrency)
	{ 
	}
	
	private void LoadGameOnServerFail (string error)
	{
	}
}
