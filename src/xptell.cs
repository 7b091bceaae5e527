/*
 * Shows experience as "xp /maxxp" in this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class xptell : MonoBehaviour {
private Text tell;
	void Start () {
		tell = GetComponent<Text>();
	}
	
	void Update () {
	
		tell.text = pinfo.xp.ToString() +" /" + pinfo.maxxp.ToString();
	}
}
