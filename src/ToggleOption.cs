/*
 * Serializable pairing of a number with two game objects.
 */
using UnityEngine;

[System.Serializable]
public class ToggleOption  {
	public int Number;
	public GameObject First, Second;
}
