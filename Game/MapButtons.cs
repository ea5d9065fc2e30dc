using UnityEngine;

/// <summary>
/// The map screen's buttons. Their code is not in this part of the game.
/// </summary>
public class MapButtons : MonoBehaviour
{
}
