using UnityEngine;

public class destoryaftertime : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, each time asking Unity to remove this object after three seconds.
		Destroy(this.gameObject, 3f);
	}
}
