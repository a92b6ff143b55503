using UnityEngine;

public class laserScript : MonoBehaviour {
	public AudioClip bricksound;
	public AudioClip wallsound;

	void Start () {
	
	}
	
	void Update () {
	
	}

	//We have three different statements here, one for to destroy the bricks
	//For the first destroy case, it is for the blue special bricks which gives you 50 points, and to destroy the objects
	//With the second destroy case, its for the normal bricks, which gives you 10 points, and destroying the normal bricks
	//With the wall case, we simply hear a sound when the lasers hit the "walls", and we destroy the laser
	void OnCollisionEnter(Collision col){
		// Special bricks are worth 50 points and normal bricks 10.
		if (col.gameObject.tag == "special") {
			audio.PlayOneShot(bricksound, 0.5F);
			Destroy (col.gameObject);
			// A negative score never increases.
			if (gamecontroller.score >= 0) gamecontroller.score = gamecontroller.score + 50;
		} else if (col.gameObject.tag == "normal") {
			audio.PlayOneShot(bricksound, 0.5F);
			Destroy (col.gameObject);
			if (gamecontroller.score >= 0) {
				gamecontroller.score = gamecontroller.score + 10;
			}
		}
		// Only wall hits play the wall sound; the brick cases play their own sound above.
		if(col.gameObject.tag == "wall") audio.PlayOneShot(wallsound, 0.5F);
		Destroy(gameObject);
	}
}
