using UnityEngine;

/// <summary>
/// Holds the saved high score that the start screen reads before level 1 loads.
/// </summary>
public class score : MonoBehaviour {

	static public int hsc;
}
