using UnityEngine;

/// <summary>
/// The in-game buttons and their store items. Their code is not in this part of the game.
/// </summary>
public class InGameButtons : MonoBehaviour
{
	public class StoreItem
	{
	}
}
