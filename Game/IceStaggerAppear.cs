/*
 * Its only method, Appear, is private, so outside callers reach it by name via Invoke or
 * SendMessage.
 */
using UnityEngine;

public class IceStaggerAppear : MonoBehaviour {

	private void Appear(){
	}
}
