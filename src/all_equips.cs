/*
 * Holds the equipped items by fixed index: 1 head, 2 torso, 3 primary and 4 secondary. The list
 * must have entries up to index 4. Each frame it copies their sprites into the slot images and
 * their damage and defense into pinfo, then shows only the model whose name matches the item. Only
 * head and primary are saved and restored.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class all_equips : MonoBehaviour {
	private inven itembase;
	public List<item> equipment= new List<item>(); //the 4 slot equip
	public GameObject slot1head;
	public GameObject slot2torso;
	public GameObject slot3primary ;  
	public GameObject slot4secondary ; 
	public GameObject handprimary;
	public GameObject headforhelm;
	// Use this for initialization
	void Start () {
				itembase = GameObject.FindGameObjectWithTag ("itembase").GetComponent<inven> ();
				// A missing key leaves the entry set in the inspector.
				if(PlayerPrefs.HasKey("heade")){	
					equipment[1] = itembase.database[PlayerPrefs.GetInt("heade")];
				}
				if(PlayerPrefs.HasKey("sworde")){
					equipment[3] = itembase.database[PlayerPrefs.GetInt("sworde")];}
		}
	// Update is called once per frame
	void Update () {
		slot1head.GetComponent<Image> ().sprite = equipment [1].pic;
		slot2torso.GetComponent<Image> ().sprite = equipment [2].pic;
		slot3primary.GetComponent<Image> ().sprite = equipment [3].pic;
		slot4secondary.GetComponent<Image> ().sprite = equipment [4].pic;
		pinfo.mindmg = equipment [3].mindmg;
		pinfo.maxdmg = equipment [3].maxdmg;
		pinfo.headdef = equipment [1].pdef;
		pinfo.torsodef = equipment [2].pdef;
		// Matches a child to the item by its GameObject name.
		foreach(Transform m in handprimary.transform){
			if(m.gameObject.name == equipment[3].name){
				m.gameObject.tag="sword";
				m.gameObject.SetActive(true);
			}
			else
				m.gameObject.SetActive(false);
		}
		foreach(Transform n in headforhelm.transform){
			if(n.gameObject.name == equipment[1].name){
				n.gameObject.SetActive(true);
			}
			else
				n.gameObject.SetActive(false);
		}
		
		}
	public void save(){
		PlayerPrefs.SetInt( "heade",equipment[1].ITEM_NUMBER);
		PlayerPrefs.SetInt( "sworde",equipment[3].ITEM_NUMBER);
	}
}
