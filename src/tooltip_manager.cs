/*
 * Fills the tooltip for the inventory item at index pinfo.button, reading the player's
 * actualinventory each frame. For an index inside the list it shows icon, description, value and
 * name. Equipment also shows stats, equip and sell, and sets pinfo.comparewhat by slot kind.
 * Consumables show use and sell instead. An index past the end hides the tooltip parts. sold turns
 * the selected item into money and removes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class tooltip_manager : MonoBehaviour {
	private actualinventory inv;
	public GameObject icon;
	public GameObject name;
	public GameObject des;
	public GameObject trai;
	public GameObject sell;
	public GameObject use;
	public GameObject valuetell;
	public GameObject equip;
	public AudioClip coinsound;
	void Start () {
		 // Index 1 is preselected until a slot's selection overwrites it.
		 pinfo.button = 1;
	}
	
	void Update () {
		
		 inv = GameObject.FindWithTag("Player").GetComponent<actualinventory>();
		// An index equal to or beyond Count means an empty slot; with 3 items, button 3 falls to
		// the else branch.
		if(pinfo.button < inv.inventory.Count) 
		{
			
			icon.SetActive(true);
			des.SetActive(true);
			name.SetActive(true);
			icon.GetComponent<UnityEngine.UI.Image>().sprite = inv.inventory[pinfo.button].pic;
			des.GetComponent<UnityEngine.UI.Text>().text = inv.inventory[pinfo.button].description;
			valuetell.GetComponent<UnityEngine.UI.Text>().text = "Value :  " + inv.inventory[pinfo.button].valu.ToString() + "$";
		
		//equipment---
		if(inv.inventory[pinfo.button].type == whattype.equipment)
		{
			equip.SetActive(true);
				trai.SetActive(true);
			use.SetActive(false);
				sell.SetActive(true);
		
				if(inv.inventory[pinfo.button].equiptype == eq_type.weapon)
				{
				    // comparewhat gets 3 for weapons, 4 for body and 1 for head; other equip types
				    // leave it and the name text unchanged.
				    pinfo.comparewhat = 3;
				name.GetComponent<UnityEngine.UI.Text>().text = inv.inventory[pinfo.button].name;
				
				trai.GetComponent<UnityEngine.UI.Text>().text = "attack : " + inv.inventory[pinfo.button].mindmg.ToString() + "-" + inv.inventory[pinfo.button].maxdmg.ToString();
				}
				
				else if(inv.inventory[pinfo.button].equiptype == eq_type.body)
				{
					pinfo.comparewhat = 4;
					name.GetComponent<UnityEngine.UI.Text>().text = inv.inventory[pinfo.button].name;
					trai.gameObject.GetComponent<UnityEngine.UI.Text>().text = "P.defense : " + inv.inventory[pinfo.button].pdef.ToString() + "\nM.defense : " + inv.inventory[pinfo.button].mdef.ToString();
				}
				
				else if(inv.inventory[pinfo.button].equiptype == eq_type.head)
				{
					pinfo.comparewhat = 1;
					name.GetComponent<UnityEngine.UI.Text>().text = inv.inventory[pinfo.button].name;
				trai.gameObject.GetComponent<UnityEngine.UI.Text>().text = "P.defense : " + inv.inventory[pinfo.button].pdef.ToString() + "\nM.defense : " + inv.inventory[pinfo.button].mdef.ToString();
				}
					
				}
				
			//consumable----------//
		if(inv.inventory[pinfo.button].type == whattype.consumable)
		{
			name.GetComponent<UnityEngine.UI.Text>().text = inv.inventory[pinfo.button].name;
		use.gameObject.SetActive(true);
		equip.SetActive(false);
		trai.SetActive(false);
			sell.SetActive(true);
					
		}
		
	
	} 
	else {
		icon.SetActive(false);
		use.SetActive(false);
		equip.SetActive(false);
		trai.SetActive(false);
		sell.SetActive(false);
		des.SetActive(false);
			name.SetActive(false);
	}
		
	
}

public void sold(){
// inv is assigned in Update, so sold needs Update to have run at least once. The value is read
// before removal because removal shifts later items down.
pinfo.money  += inv.inventory[pinfo.button].valu ;
	inv.inventory.Remove(inv.inventory[pinfo.button]);
	audio.PlayOneShot(coinsound);
	}

}
