using UnityEngine;
using UnityEngine.UI;
public class energybar : MonoBehaviour {
	private Image image;

	// Use this for initialization
	void Start () {
				image = GetComponent<Image> ();
		}
	
	// Update is called once per frame
	void Update () {
		// Fill follows the energy fraction, recomputed every frame from pinfo.
		image.fillAmount = pinfo.energy / pinfo.maxenergy;
		
		}
}
