using UnityEngine;

public class bluepillScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Pills below y -120 are off screen and are removed.
		if (transform.position.y < -120) Destroy (gameObject);//For better performance, any of the pills that runs off screen will get destroyed
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "paddle") {//Simple collision for when you catch a pill
			Destroy (gameObject); //Destroy the pill when caught
			// Setting the default size first means repeated blue pills never stack; the width is
			// always 36 + 24 = 60.
			col.gameObject.transform.localScale = new Vector3(36,4,12); //Resets the size back to the default value
			col.gameObject.transform.localScale += new Vector3 (24, 0, 0); //Makes the paddle wider than the default size
			// A wide paddle and shooting never go together.
			greenpillScript.canShoot = false; //Catching this pill takes away the ability to shoot
		}
	}
}
