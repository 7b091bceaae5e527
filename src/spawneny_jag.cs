using UnityEngine;

public class spawneny_jag : MonoBehaviour {
	public GameObject[] sp;
	public GameObject[] enemies;
	public GameObject enemy;
	public int random ; 
public int lolp;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		enemies = GameObject.FindGameObjectsWithTag ("enemy");
		// Below ten tagged enemies, one enemy spawns at each of sp[0] to sp[3], so sp needs four
		// entries.
		if (enemies.Length < 10) {
			while(lolp<4){
			Instantiate (enemy, sp[lolp].transform.position , transform.rotation);
				lolp++;
				}
			if(lolp>=4){
				lolp=0;
			}
		
		}
		              
	}
}
