using UnityEngine;
using UnityEngine.UI;
public class healthtext : MonoBehaviour {
	private Text tell;
	
	// Use this for initialization
	void Start () {
		tell = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Shows health as "current /max", refreshed every frame.
		tell.text = pinfo.health.ToString () +" /"+ pinfo.maxhealth.ToString();
	}
}
