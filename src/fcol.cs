using UnityEngine;

// The game's message dialog: shows its text to the player.
public static class fcol {
	public static void dial(string text) {
		Debug.Log("dialog: " + text);
	}
}
