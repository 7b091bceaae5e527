/*
 * Swaps between the shop GUI and the player UI; each method activates one and deactivates the
 * other.
 */
using UnityEngine;

public class shop_function : MonoBehaviour {
public GameObject shopgui;
	public GameObject playerui;
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void showshop(){
		shopgui.SetActive(true);
		playerui.SetActive(false);
		}		
	public void closeshop(){
		shopgui.SetActive(false);
		playerui.SetActive(true);
		}
}
