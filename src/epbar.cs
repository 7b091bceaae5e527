using UnityEngine;
using UnityEngine.UI;
public class epbar : MonoBehaviour {
	private Text tell;
	
	// Use this for initialization
	void Start () {
		tell = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Shows energy as "current /max", refreshed every frame.
		tell.text = pinfo.energy.ToString () + " /"+pinfo.maxenergy.ToString ();
	}
}
