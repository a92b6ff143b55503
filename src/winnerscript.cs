using UnityEngine;

public class winnerscript : MonoBehaviour {
	public AudioClip wonsound; //We create a variable that has the won sound

	/// <summary>
	/// Score and lives are reset when the win screen loads, ready for a replay.
	/// </summary>
	void Start () {
		//Plays a single songs when you beat the game, resets both score and lives
		 playSound();
		 gamecontroller.lives = 3;
		 gamecontroller.score = 0;

	}

	public void playSound (){ //Plays the won sound once
		audio.PlayOneShot(wonsound); 
	}
}
