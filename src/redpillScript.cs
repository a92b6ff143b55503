using UnityEngine;

public class redpillScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.y < -120) Destroy (gameObject); //For better performance, any of the pills that runs off screen will get destroyed
	}

	void OnCollisionEnter(Collision col){
		// Lives have no upper limit here, so each caught red pill adds one.
		if (col.gameObject.tag == "paddle") {//Simple collision for when you catch a pill
			Destroy (gameObject);//Destroy the pill once caught
			// The lives count is static on gamecontroller and is shared across scenes.
			gamecontroller.lives++;//We add one to the amount of lives to give the player more chances of winning
		}
	}
}
