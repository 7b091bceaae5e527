using UnityEngine;

public class walk_direction : MonoBehaviour {
	public float speed;
	public float range;
	public Vector3 waypoint;
	// Use this for initialization
	void Start () {

	}	
	// Update is called once per frame
	void Update () {
	
	}
	public void roam(){
		// Random point within 47 units of the world origin, flattened onto the ground plane.
		waypoint = Random.insideUnitSphere * 47;
		waypoint.y = 0;


	}
}
