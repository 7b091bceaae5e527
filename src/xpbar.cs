/*
 * Sets this Image's fill to pinfo.xp divided by pinfo.maxxp every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class xpbar : MonoBehaviour {

private Image image;
	void Start () {
		image = GetComponent<Image>();
		
	}
	
	void Update () {
		
		image.fillAmount = pinfo.xp/pinfo.maxxp;
	
	}
}
