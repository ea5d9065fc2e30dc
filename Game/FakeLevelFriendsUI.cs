/*
 * A MonoBehaviour that holds Inspector-set level, page, avatar and ranking fields; Unity calls its
 * OnEnable, OnDisable and OnGUI hooks, but their bodies are empty, so as shown it draws nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class FakeLevelFriendsUI : MonoBehaviour
{
	public bool m_drawGUI;

	public int m_level;

	/// <summary>
	/// Private, so Unity does not serialize it, and nothing shown assigns it, so it stays null.
	/// </summary>
	private List<FriendPlayerData> m_friendsData;

	public Texture2D m_defaultPicture;

	public int m_page;

	private int m_playerRank;

	public Texture2D firstPlayerAvatar;

	public Texture2D secondPlayerAvatar;

	public Texture2D thirdPlayerAvatar;

	public int[] ranks;

	public int[] scores;

	public string[] names;

	public FakeLevelFriendsUI()
	{
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	private void SetPage(int page)
	{
	}

	private void OnGUI()
	{
	}
}
