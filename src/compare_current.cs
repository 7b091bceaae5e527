/*
 * Shows the equipped item at index pinfo.comparewhat, read again each frame. The icon and
 * description are set for any index. The name is set for 1, 3, 4 and 10, and stats only for 3, 1
 * and 4.
 */
using UnityEngine;
using UnityEngine.UI;
public class compare_current : MonoBehaviour {
public GameObject currente;
	private all_equips ce;
	public GameObject icon;
	public GameObject  pride;
	public GameObject name;
	public GameObject desc;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		int m = pinfo.comparewhat;
		ce = currente.GetComponent<all_equips> ();
		icon.GetComponent<Image> ().sprite = ce.equipment [m].pic;
		desc.GetComponent<Text> ().text = ce.equipment [m].description;
		if(m == 10){
			name.GetComponent<Text>().text = ce.equipment[m].name;
		}
			if (m == 3) {
						// Example: mindmg 5 and maxdmg 9 give "attack : 5-9".
						pride.GetComponent<Text>().text = "attack : " + ce.equipment [m].mindmg.ToString () + "-" + ce.equipment [m].maxdmg.ToString ();
			name.GetComponent<Text>().text = ce.equipment[m].name;
		}
		if (m == 4) {
			// Indexes 1 and 4 share this defense format.
			pride.gameObject.GetComponent<Text> ().text = "P.defense : "+ce.equipment [m].pdef.ToString () + "\nM.defense : " +ce.equipment [m].mdef.ToString ();
			name.GetComponent<Text>().text = ce.equipment[m].name;
		}
		if (m == 1) {
			pride.gameObject.GetComponent<Text> ().text = "P.defense : " +ce.equipment [m].pdef.ToString () + "\nM.defense : " + ce.equipment [m].mdef.ToString ();
			name.GetComponent<Text>().text = ce.equipment[m].name;
		}
	}
}
