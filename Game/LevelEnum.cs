/*
 * Serializable difficulty levels: None is 0, then Easy through Insane run 1 to 4.
 */
using System;

using UnityEngine;

[Serializable]
public enum LevelEnum
{
	None,
	Easy,
	Challenging,
	Difficult,
	Insane,
}
