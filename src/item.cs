using UnityEngine;

// One entry of the item database (inven), of the inventory and of the equipment.
[System.Serializable]
public class item {
	public int ITEM_NUMBER;
	public string name;
	public string description;
	public Sprite pic;
	public int valu;
	public int mindmg;
	public int maxdmg;
	public int pdef;
	public int mdef;
	public whattype type;
	public eq_type equiptype;
}
