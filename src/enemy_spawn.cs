using UnityEngine;

public class enemy_spawn : MonoBehaviour {
	public GameObject point;
	public GameObject[] enemy1;
	public GameObject e1_prefab;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		enemy1 = GameObject.FindGameObjectsWithTag ("enemy");
		// Counts tagged enemies each frame, the same limit of ten used by spawneny_jag.
		if (enemy1.Length < 10) {
			makethem();
			}
		}

		/// <summary>
		/// Spawns at this object's own position and rotation.
		/// </summary>
		void makethem(){
			Instantiate (e1_prefab, transform.position, transform.rotation);
		}
}
