using UnityEngine;

/// <summary>
/// The level editor.
/// </summary>
public class LevelEditor : MonoBehaviour
{
}
