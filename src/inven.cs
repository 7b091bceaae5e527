using UnityEngine;
using System.Collections.Generic;
public class inven : MonoBehaviour {
	/// <summary>
	/// Saved ITEM_NUMBERs are used as indexes into this list, so its order matters.
	/// </summary>
	public List<item> database = new List<item>();

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
