using UnityEngine;

// An enemy: its health, shown by enemy_health.
public class ai : MonoBehaviour {
	public float health;
	public float maxhealth;
}
