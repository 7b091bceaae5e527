/*
 * Spins this object around its local up axis at si degrees per second.
 */
using UnityEngine;

public class totateitem : MonoBehaviour {
public float si;
	void Start () {
	
	}
	
	void Update () {
		transform.Rotate(Vector3.up * si * Time.deltaTime);
	}
}
