/*
 * Holds map-streaming and speech-bubble state in public static fields on a Unity component, so
 * every instance and any other class share one copy; the instance methods act on a map index and
 * need an attached component, while LoadText and SetDefaultStrings are static and can be called
 * without one.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapStreaming : MonoBehaviour
{
	/// <summary>
	/// Starts at 0 and, being static, keeps its value across scene loads until code changes it.
	/// </summary>
	public static int	currentIndex = 0;
	public static string characterName;
	public static string nextCharacter;
	/// <summary>
	/// Six separate string fields, one per suffix, each null until assigned.
	/// </summary>
	public static string speechBubbleEN;
	public static string speechBubbleFR;
	public static string speechBubbleIT;
	public static string speechBubbleDE;
	public static string speechBubbleES;
	public static string speechBubblePT;
	public static int	streamStart;
	public static int	bufferSize;
	public static int	bufferStart;
	/// <summary>
	/// Not initialized at its declaration, so it is null until a method assigns a Dictionary, and a
	/// lookup before then throws NullReferenceException.
	/// </summary>
	private static Dictionary<string, int> dl;

	public void UpdateStreaming(int currentMap)
	{
	}

	public void CreateMap(int index)
	{
	}

	public void DestroyMap(int index)
	{
	}

	public void LoadPrefab(int index)
	{
	}

	public static void LoadText(int index)
	{
	}

	public static void SetDefaultStrings()
	{
	}
}
