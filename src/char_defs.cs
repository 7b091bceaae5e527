using UnityEngine;
using UnityEngine.UI;
public class char_defs : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Redraws the defence total from pinfo.totaldef every frame.
		gameObject.GetComponent<Text> ().text = "Defense   " + pinfo.totaldef.ToString();
	
	}
}
