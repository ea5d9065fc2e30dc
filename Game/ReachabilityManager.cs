/*
 * Three serializable data classes: a level result with its level, score and stars, a friend record
 * that adds a name, id, avatar, last-level flag and a nested LevelResult, and a help request with
 * a friend id and level.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelResult
{
    public int level;
    public int score;
    public int stars;
}

[Serializable]
public class FriendPlayerData
{
    public string name;
    public string id;
 	/// <summary>
 	/// A Texture2D field is serialized as a reference to an asset, not as pixel data.
 	/// </summary>
 	public Texture2D avatar;
	public bool isLastLevel;
    public int level;
    public int stars;
    public int score;
    public LevelResult result;
}

[Serializable]
public class HelpRequestData
{
    public string friendId;
    public int friendLevel;
}
