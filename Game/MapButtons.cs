using UnityEngine;

/// <summary>
/// The map screen's buttons.
/// </summary>
public class MapButtons : MonoBehaviour
{
}
