/*
 * Shows one database item by index whatitem for the shop, and buys it. Update fetches the shop,
 * inventory and database each frame. It removes this entry once the shop lists nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class shop_itemdisplay : MonoBehaviour {
	public int whatitem;
	public GameObject icon;
	public GameObject name;
	public GameObject  desc;
	public GameObject value;
	public GameObject trai;
	private actualinventory inv;
	private inven datab;
	private shop_maker shop;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		shop = GameObject.FindWithTag ("shop").GetComponent<shop_maker> ();
		if (shop.itemstoshow.Count != 0) {
						inv = GameObject.FindWithTag ("Player").GetComponent<actualinventory> ();
						datab = GameObject.FindWithTag ("itembase").GetComponent<inven> ();
						icon.GetComponent<Image> ().sprite = datab.database[whatitem].pic;
						name.GetComponent<Text> ().text = datab.database[whatitem].name;
						desc.GetComponent<Text> ().text = datab.database[whatitem].description;
						value.GetComponent<Text> ().text = datab.database[whatitem].valu.ToString () + "$";
						// Only attack and helmet items set trai; others keep its earlier text.
						if (datab.database[whatitem].equiptype == eq_type.attacker) {
								trai.GetComponent<Text> ().text = "attack : " + datab.database[whatitem].mindmg.ToString () + "-" + datab.database[whatitem].maxdmg.ToString ();
						}
						if (datab.database[whatitem].equiptype == eq_type.phys_helmet) {
								trai.gameObject.GetComponent<Text> ().text = "P.defense : "+datab.database[whatitem].pdef.ToString () + "\nM.defense : " + datab.database[whatitem].mdef.ToString ();
						}
				} else {
			Destroy(this.gameObject);
				}
	}
	/// <summary>
	/// Needs a prior Update to set datab and inv. Example: money 100 and price 100 buys the item
	/// and leaves 0. Buying ignores the 20-item pickup cap.
	/// </summary>
	public void additem(){
				if (pinfo.money >= datab.database [whatitem].valu) {
						inv.inventory.Add (datab.database[whatitem]);
						pinfo.money -= datab.database[whatitem].valu;
				} else {
					fcol.dial("sorry, you dont have enough money");
				}
		}
	
		}
