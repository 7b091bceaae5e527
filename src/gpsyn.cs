/*
 * Start makes Play Games the Social platform, which syc and showlb rely on.
 */
using UnityEngine;
using GooglePlayGames;
using Social = UnityEngine.Social;
public class gpsyn : MonoBehaviour {
	private static System.Action<bool> fi;
	// Use this for initialization
	void Start () {
		GooglePlayGames.PlayGamesPlatform.Activate();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void syc(){

		// On failure it shows a message; the log runs either way.
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				
			} 
			else if(!success)
			{
				fcol.dial("sorry,not able to connect to the server . please connect to the internet and try again");
			}
			Debug.Log ("sia");
		});


		}
	public void showlb(){
		Social.ShowLeaderboardUI();
		}
}
