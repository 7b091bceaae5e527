/*
 * Passes a fixed not-yet-available message to fcol.dial when invoked.
 */
using UnityEngine;

public class notyet : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void notavailible(){
	fcol.dial("sorry, this content is not avalible yet, please wait for the next update");
	

}
}
