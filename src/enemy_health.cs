using UnityEngine;
using UnityEngine.UI;
public class enemy_health : MonoBehaviour {
	public GameObject ene;
	private Image image;
	private float health;
	private float maxhealth;
	// Use this for initialization
	void Start () {
		image = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
				health = ene.GetComponent<ai> ().health;
				maxhealth = ene.GetComponent<ai> ().maxhealth;
						// Fill is health over maxhealth, so 30 of 120 fills a quarter of the bar.
						image.fillAmount = (health / maxhealth);
	}
}
