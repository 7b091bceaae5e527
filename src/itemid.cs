using UnityEngine;
using UnityEngine.UI;
public class itemid : MonoBehaviour {

	/// <summary>
	/// Database index of the dropped item, read when the player touches it.
	/// </summary>
	public int idno;
	// Use this for initialization
	void Start () {

		}

	// Update is called once per frame
	void Update () {

	}
}
