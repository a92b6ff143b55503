using UnityEngine;

/// <summary>
/// Pausing works by setting Time.timeScale, so anything not driven by scaled time keeps running
/// while the menu is open.
/// </summary>
public class pauseController : MonoBehaviour {
	public bool isPause;
	public Rect MainMenu;
	void Start () {  
	}
	
		
	
	void Update () {
		// Pausing the game
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.P)) //If we press the ESC key or the P key, the game will be paused/unpaused
		{
			isPause = !isPause; // isPause will always be opposite of whatever it was last set to
			// Input is still read at timeScale 0, so the same keys can unpause.
			if (isPause == true) //If the game is paused, the program will know that isPause is true since game is paused will freeze the game, else cont as usual
				Time.timeScale = 0;
			else
				Time.timeScale = 1;
		}
	}

   void OnGUI()
    {
    	// Dicatates where on the screen our GUI is
    	MainMenu = new Rect(Screen.width/2 - 100, Screen.height/2 - 50, 200, 125);
    	if (isPause == true) //If the game is paused, we apply the GUI to our window
    	GUI.Window(0, MainMenu, theMainMenu, "Pause Menu");
    }

    //We first define the looks of out main menu
    void theMainMenu(int windowID)
    {
    	// Loading another level leaves Time.timeScale at 0 if the game was paused.
    	if(GUILayout.Button("Main Menu"))
    	Application.LoadLevel("menu"); //If main menu button is selected, the game will return to the main menu
    	if(GUILayout.Button("Quit"))
    	Application.Quit(); //If quit button is selected, the game will guit
	}
}
