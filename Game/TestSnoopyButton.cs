/*
 * A component that receives Unity's Start, Update, mouse and trigger messages and holds a selected
 * flag; all its handlers are empty.
 */
using U3DXT.iOS.Native;
using UnityEngine;

public class TestSnoopyButton : MonoBehaviour
{
	public bool selected;

	public TestSnoopyButton()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Unity sends OnMouse messages only when the GameObject has a Collider.
	/// </summary>
	private void OnMouseDown()
	{
	}

	private void OnMouseExit()
	{
	}

	private void OnMouseUp()
	{
	}

	private void OnTriggerEnter()
	{
	}
}
