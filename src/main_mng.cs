/*
 * Drives the opening menu: a splash object shows for the first two seconds after the level loads,
 * then the choices panel replaces it. UI callbacks play sounds, start an eased move of this object
 * toward lerppos1, or load scene index 1.
 */
using UnityEngine;

public class main_mng : MonoBehaviour {
 public AudioClip windsound;
 public AudioClip buttonsound;
 public GameObject lerppos1;
 public float   speed;
 private bool shouldlerp;
	public UnityEngine.UI.Image pl;
	public GameObject[] optionstofade;
	
	public GameObject choices;
	public GameObject spamfun;
	public Color trans;
	void Start () {
		spamfun.SetActive(true);
		choices.SetActive(false);
	}
	void Update () {
		
		if(Time.timeSinceLevelLoad > 2)
		{
			spamfun.SetActive(false);
			choices.SetActive(true);
		
		}
			
		if(shouldlerp == true)
		{
			// Lerping from the current pose each frame by deltaTime*speed eases out, slowing as
			// the object nears lerppos1.
			transform.position = Vector3.Lerp(transform.position, lerppos1.transform.position, Time.deltaTime * speed);
			transform.rotation = Quaternion.Slerp(transform.rotation, lerppos1.transform.rotation, Time.deltaTime * speed);
		}
	}
	
public void playwingsound(){
	
	audio.PlayOneShot(windsound);
	
	}
	

public void playbuttonsound(){
		
	audio.PlayOneShot(buttonsound);
	
	}
	
public void gotloadlevel(){
	shouldlerp = true;

	}
public void abshurukar(){
	Application.LoadLevel(1);
			}
}
