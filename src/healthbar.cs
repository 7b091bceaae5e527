using UnityEngine;
using UnityEngine.UI;

public class healthbar : MonoBehaviour {
				private Image image;
				public float fillAmount;
				public float health;
				public float maxhealth;
	// Use this for initialization
				void Start () {

						image = GetComponent<Image> ();
				}
	
	// Update is called once per frame
				void Update () {
						// Bar fill follows pinfo.health over pinfo.maxhealth and is recomputed
						// every frame.
						image.fillAmount = pinfo.health / pinfo.maxhealth;
				}
}
