using UnityEngine;

public class showthead : MonoBehaviour {
	
	
	void Start () {
		// Initializes the Chartboost plugin. Replace with your own appID and appSignature.
		ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE",true);
		
		// Caches the interstitial early so it is ready to show.
		ChartboostAndroid.cacheInterstitial(null);
	}

	
	void Update(){
		ChartboostAndroid.showInterstitial(null);
		
		// The delayed destroy removes this object, ending the per-frame show calls.
		Destroy(gameObject,15);
		}
}
