/*
 * Displays one inventory slot. Its slotnumber picks the item whose name and picture it shows, or
 * the empty sprite slpic when the index is past the end of the list. While the event system has
 * this slot selected, it writes its index to pinfo.button, which tooltip_manager reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class slot : MonoBehaviour {
	public int slotnumber;
	private actualinventory inv;

	public  GameObject itempic;
	 public GameObject tool;
	public EventSystem eventsystem;
		public Sprite slpic;

	void Start () {
	name = slotnumber.ToString();
	}
	
	void Update () {
		eventsystem = GameObject.FindWithTag("Finish").GetComponent<EventSystem>();
		tool = GameObject.FindWithTag("tooltip");
	    inv = GameObject.FindWithTag("Player").GetComponent<actualinventory>();
		if(slotnumber < inv.inventory.Count) 
		{
			name = inv.inventory[slotnumber].name;
			GetComponent<Image>().sprite = inv.inventory[slotnumber].pic;
		}
		else{
			GetComponent<Image>().sprite = slpic;
			}
		
		if(eventsystem.currentSelectedGameObject == gameObject)
		{
			gameObject.SetActive(true);
			pinfo.button = slotnumber;
		}
		
	}
}
