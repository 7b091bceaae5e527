// Stand-in for Control Freak's input (CFInput): the keys that the host holds down.
using System.Collections.Generic;
using UnityEngine;

public static class CFInput {
	public static HashSet<KeyCode> held = new HashSet<KeyCode>();
	public static bool GetKey(KeyCode key) => held.Contains(key);
}
