/*
 * Equips or uses the inventory entry at pinfo.button. Update looks up the player inventory,
 * all_equips and tooltip each frame, so equipit needs at least one Update first.
 */
using UnityEngine;

public class char_equip : MonoBehaviour {
	private actualinventory inv;
	public GameObject tooli;
	private all_equips stuff;
	public GameObject e_mng;	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		stuff = e_mng.GetComponent<all_equips>();
		 inv= GameObject.FindWithTag ("Player").GetComponent<actualinventory> ();			
		tooli = GameObject.FindWithTag ("tooltip");
	}
	public void equipit(){
				// Each swap appends the old item to the inventory.
				if (inv.inventory [pinfo.button].equiptype == eq_type.attacker) {
						inv.inventory.Add (stuff.equipment [3]);
						stuff.equipment.RemoveAt (3);
						stuff.equipment.Insert (3, inv.inventory [pinfo.button]);
				} 
		if (inv.inventory [pinfo.button].equiptype == eq_type.shield) {
			inv.inventory.Add (stuff.equipment [4]);
			stuff.equipment.RemoveAt (4);
			stuff.equipment.Insert (4, inv.inventory [pinfo.button]);
		} 
		if (inv.inventory [pinfo.button].equiptype == eq_type.armour) {
			inv.inventory.Add (stuff.equipment [2]);
			stuff.equipment.RemoveAt (2);
			stuff.equipment.Insert (2, inv.inventory [pinfo.button]);
		} 
		if (inv.inventory [pinfo.button].equiptype == eq_type.phys_helmet) {
			inv.inventory.Add (stuff.equipment [1]);
			stuff.equipment.RemoveAt (1);
			stuff.equipment.Insert (1, inv.inventory [pinfo.button]);
		} 
		// Meat adds 50 health; other consumables do nothing beyond their removal.
		if (inv.inventory [pinfo.button].type == whattype.cons) {
						if (inv.inventory [pinfo.button].name == "meat") {
								pinfo.health  += 50;
						}
				}
				// Runs for every item type. Remove deletes the first equal reference, which may
				// come before pinfo.button when duplicates exist.
				inv.inventory.Remove (inv.inventory [pinfo.button]);


				

		}
}
