/*
 * Fills the shop list with entries from the inven database on the object tagged itembase.
 * displayweapons or displayhead clear itemstoshow and raise a pinfo flag. The next Update then
 * clears old entries, spawns one itempref under parent for each matching database item, and lowers
 * the flag, so the list is built once per request.
 */
using UnityEngine;
using System.Collections.Generic;

public class shop_maker : MonoBehaviour {

	inven datab;
	
	public GameObject itempref;
	public GameObject parent;
	public List<item> itemstoshow = new List<item>();
	
	void Start () {
	
	}
	
	void Update () {
		// The lookup by tag runs every frame, so an itembase-tagged object with an inven component
		// must exist whenever this runs.
		datab =	GameObject.FindWithTag("itembase").GetComponent<inven>();
		if(pinfo.shop4weapons == true)
		{
			destroyinchildren();
			for (int i = 0; i < datab.database.Count; i++) {
				
				if(datab.database[i].equiptype == eq_type.weapon)
				{
					itemstoshow.Add(datab.database[i]);
					GameObject newitem = ((GameObject)Instantiate(itempref));
					newitem.name = "weapons";
					newitem.transform.SetParent(parent.transform, false);
					// The stored i is the index into datab.database, not a position in
					// itemstoshow.
					newitem.GetComponent<shop_itemdisplay>().whatitem = i;
					
				}	
			}
				
		pinfo.shop4weapons = false;
			}
			
		if(pinfo.shop4head == true)
		{
			destroyinchildren();
			for (int i = 0; i < datab.database.Count; i++) {
				
				if(datab.database[i].equiptype == eq_type.head)
				{
					itemstoshow.Add(datab.database[i]);
					GameObject newitem = ((GameObject)Instantiate(itempref));
					newitem.name = "head";
					newitem.transform.SetParent(parent.transform, false);
					newitem.GetComponent<shop_itemdisplay>().whatitem = i;
				}	
			}
			}
		pinfo.shop4head = false;
		
		}
	public void displayweapons(){
		itemstoshow.Clear();
	pinfo.shop4weapons = true;
		pinfo.shop4head = false;
	
		}
	public void displayhead(){
		pinfo.shop4weapons = false;
		pinfo.shop4head = true;
		itemstoshow.Clear();
		
		
		
		}
	public void destroyinchildren(){
	
		foreach (Transform t in transform) {
		Destroy(t.gameObject);
		}
		
	}
}
