using UnityEngine;

public class yellowpillScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.y < -120) Destroy (gameObject);//For better performance, any of the pills that runs off screen will get destroyed
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "paddle") {//Simple collision for when you catch a pill
			Destroy (gameObject); //Destroy the pill once caught
			// Resetting first keeps the narrow width fixed at 36 - 16 = 20, however many are
			// caught.
			col.gameObject.transform.localScale = new Vector3(36,4,12);
			col.gameObject.transform.localScale -= new Vector3 (16, 0, 0); //Makes the paddle narrower than the default size
			// A narrow paddle also loses the ability to shoot.
			greenpillScript.canShoot = false;
		}
	}
}
