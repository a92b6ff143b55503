using UnityEngine;

public class greenpillScript : MonoBehaviour {
	/// <summary>
	/// Static, so every script reads one shared flag that survives pill destruction.
	/// </summary>
	public static bool canShoot = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.y < -120) Destroy (gameObject);//For better performance, any of the pills that runs off screen will get destroyed
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "paddle") {//Simple collision for when you catch a pill
			Destroy (gameObject); //Destroy the pill when caught
			// Resets the width to 36, cancelling any blue or yellow pill effect.
			col.gameObject.transform.localScale = new Vector3(36,4,12);
			canShoot = true; //We set the value to true
		}
	}
}
