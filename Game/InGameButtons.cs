using UnityEngine;

/// <summary>
/// The in-game buttons and their store items.
/// </summary>
public class InGameButtons : MonoBehaviour
{
	public class StoreItem
	{
	}
}
