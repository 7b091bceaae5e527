/*
 * Shows pinfo.money followed by a dollar sign, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class showmoneytext : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
		GetComponent<Text>().text = pinfo.money.ToString() + "$";
	}
}
