/*
 * Rewrites this object's Text every frame as "Health - current/max" from pinfo.
 */
using UnityEngine;
using UnityEngine.UI;

public class shar_health : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
		GetComponent<Text>().text = "Health - " + pinfo.health.ToString() + "/" + pinfo.maxhealth.ToString(); 
	}
}
