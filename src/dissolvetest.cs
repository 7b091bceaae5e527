using UnityEngine;
using UnityEngine.UI;
public class dissolvetest : MonoBehaviour {
	private int jol = 0;
	private Color kol;
	// Use this for initialization
	void Start () {
		kol = GetComponent<Image> ().color;
	}
	
	// Update is called once per frame
	void Update () {
		// Applies kol every frame, overriding any colour set on the Image elsewhere.
		GetComponent<Image> ().color = kol;

	}
}
