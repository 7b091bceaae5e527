/*
 * Shows attack as base plus weapon damage; mindmg 2 with weapmin 3 shows minimum 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class stat_att : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		
		float newmind = pinfo.mindmg + pinfo.weapmin;
		float newmaxd = pinfo.maxdmg + pinfo.weapmax;
		GetComponent<Text>().text = "Attack  : " + newmind.ToString() + "-" + newmaxd.ToString(); 
		
	}
}
