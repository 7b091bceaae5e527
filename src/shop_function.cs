using UnityEngine;

public class shop_function : MonoBehaviour {
public GameObject shopgui;
	public GameObject playerui;
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void showshop(){
	
		}		
	public void closeshop(){
	
		}
}
