/*
 * Keeps the player's item list: it is rebuilt from PlayerPrefs at start, grows when the player
 * touches item drops, and is written back by save. Start also creates 20 slot objects under
 * panent, numbered 0 to 19. Touching a merchant shows buyui and hides playerui. Start and save
 * both index itembase.database by the stored number, so each item's ITEM_NUMBER must equal its
 * position in the database.
 */
using UnityEngine;

using System.Collections.Generic;
using Social = UnityEngine.Social;
using GooglePlayGames.BasicApi;
public class actualinventory : MonoBehaviour {


						public List<item> inventory = new List<item>();
						private inven itembase; // our inventory database
						public GameObject slots;
						public GameObject panent;
						public int fac;
						public int xremove;
						public int yremove;
						public int x = -47;
						public int y = 70;
						public AudioClip gotanitem;
						public GameObject buyui;
						public GameObject playerui;

						public List<GameObject> slotlist = new List<GameObject>();
						private static System.Action<bool> fg;
						// Use this for initialization
						void Start () {
					
									itembase = GameObject.FindGameObjectWithTag ("itembase").GetComponent<inven> ();
									// Reads the count saved under "length", then one database
									// index per "itemno"+position. With nothing saved, GetInt
									// returns 0 and no items load.
									for(int m = 0;m<PlayerPrefs.GetInt("length");m++){
										int u =	PlayerPrefs.GetInt("itemno"+m);
										inventory.Add(itembase.database[u]);
										}
									// The 20 slots match the pickup cap checked in OnTriggerEnter.
									for (int o = 0; o < 20; o++) {
													GameObject m = (GameObject)Instantiate(slots);
													m.transform.SetParent(panent.transform, false);
													m.GetComponent<slot>().slotnumber=o;
									}
					
						}
						void Update () {
							
									if (CFInput.GetKey (KeyCode.K)) {
													inventory.Add (itembase.database [0]);
													inventory.Add (itembase.database [1]);
													
													inventory.Add (itembase.database [2]);
													inventory.Add(itembase.database[6]);
													inventory.Add(itembase.database[5]);
													inventory.Add(itembase.database[4]);
									
									
									}	

						}
		void OnTriggerEnter(Collider other){
				if (other.tag == "itemdrop") {
						int o = other.GetComponent<itemid>().idno;

						// Holds at most 20 items from pickups; a full inventory leaves the drop in
						// the world.
						if (inventory.Count < 20) {
								inventory.Add(itembase.database[o]);
								Destroy (other.gameObject); 
								audio.PlayOneShot (gotanitem);
										} else {
							fcol.dial("sorry, your inventory is filled , clear out some space first");	} 
				}

				if (other.tag == "merchant") {
					buyui.SetActive(true);
					playerui.SetActive(false);
				}

				}
		/// <summary>
		/// Writes the count, then one key per item. For 3 items this gives length 3 and itemno0 to
		/// itemno2. Keys left from a longer save are ignored because loading stops at the count.
		/// </summary>
		public void save(){

			PlayerPrefs.SetInt( "length",inventory.Count);
			for (int y=0;y<inventory.Count;y++)
			{
				PlayerPrefs.SetInt("itemno"+y,inventory[y].ITEM_NUMBER);
			}
			// Posts pinfo.level as the score; the callback's result changes nothing.
			Social.ReportScore(pinfo.level,"LEADERBOARD_ID",(bool success) => {
				if (!success)
					return;
				return;
			});

		}
}
