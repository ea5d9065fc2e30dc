using UnityEngine;

/// <summary>
/// The level editor. Its code is not in this part of the game.
/// </summary>
public class LevelEditor : MonoBehaviour
{
}
