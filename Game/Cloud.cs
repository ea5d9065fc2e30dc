/*
 * A Unity component with no fields or methods of its own, so it adds nothing beyond what
 * MonoBehaviour supplies.
 */
using UnityEngine;

public class Cloud : MonoBehaviour {
}
