using UnityEngine;

public class youwoncontroller : MonoBehaviour {
	/// <summary>
	/// Set per button in the editor: true for the quit button, false for replay.
	/// </summary>
	public bool quit; //To determine which button we should press

	void Start () {
		//At the start, we set the color of our button to black
		renderer.material.color = Color.black;
	}
	
	void OnMouseEnter(){
		//When our mouse is hovering over the button, we change it to blue
		renderer.material.color = Color.blue;
	}

	void OnMouseExit(){
		//Once the mouse is not hovering over the button, we set it back to black
		renderer.material.color = Color.black;
	}

	/// <summary>
	/// Fires only if the mouse is released over the same collider it was pressed on.
	/// </summary>
	void OnMouseUp(){
		bool QUIT = true;
		if (quit == QUIT) {//We need to set it true, because we want to check the current value, not the one we assigned
			Application.Quit (); //If True, quit the game
		} else {
			// Replay always starts from level1.
			Application.LoadLevel("level1"); //If False, restart at level 1
		} 
	}

}
