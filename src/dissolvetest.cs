using UnityEngine;
using UnityEngine.UI;
public class dissolvetest : MonoBehaviour {
	private int jol = 0;
	private Color colour;
	// Use this for initialization
	void Start () {
		colour = GetComponent<Image> ().color;
	}
	
	// Update is called once per frame
	void Update () {
		// Applies colour every frame, overriding any colour set on the Image elsewhere.
		GetComponent<Image> ().color = colour;

	}
}
