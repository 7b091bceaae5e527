/*
 * Gives a smooth value of about 0 to 0.5 by moving a random point diagonally through Perlin noise.
 */
using UnityEngine;

class Noise {

	Vector2 seed;
	float speed;

	public Noise( float speed ) {
		seed = new Vector2( Random.value, Random.value );
		this.speed = speed;
	}	
	
	public float _Update () {
		seed += Vector2.one * speed * Time.deltaTime;
		return Mathf.PerlinNoise(seed.x, seed.y) * 0.5f;
	}
}
