using UnityEngine;
using UnityEngine.UI;
public class leveltell : MonoBehaviour {
	private Text tell;
	
	// Use this for initialization
	void Start () {
		tell = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Shows pinfo.level, the same value that save posts to the leaderboard.
		tell.text = pinfo.level.ToString();
	}
}
