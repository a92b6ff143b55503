// The start: plays the engine's part, from the menu once through the three levels to the win screen.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.build = level =>
		{
			// The HUD of the level that ends, as its last GUI pass drew it.
			if (GUI.labels.Count > 0)
			{
				Console.WriteLine(string.Join("  ", GUI.labels));
			}
			Console.WriteLine(level);
			Scenes.Build(level);
		};
		Input.mousePosition = new Vector3(Screen.width / 2f, 0f, 0f);
		Engine.Load("menu");
		// The menu's ball rises out of view and goes.
		while (GameObject.FindGameObjectWithTag("ball"))
		{
			Engine.Step(0.02f);
		}
		// Click Play: the menu button with no flag set.
		GameObject play = Engine.scene.First(o => o.GetComponent(typeof(mainmenucontroller)) is mainmenucontroller button && !button.quit && !button.howtoplay && !button.back);
		Engine.Send(play, "OnMouseUp");
		Engine.Step(0.02f);
		while (Application.loadedLevelName != "youwon")
		{
			Engine.Step(0.02f);
			Input.buttons.Add(0);
			Engine.Step(0.02f);
			GameObject ball = GameObject.FindGameObjectWithTag("ball");
			foreach (GameObject brick in GameObject.FindGameObjectsWithTag("special").Concat(GameObject.FindGameObjectsWithTag("normal")).OrderBy(b => b.transform.position.x))
			{
				Engine.Collide(ball, brick, brick.transform.position);
			}
			Engine.Step(0.02f);
		}
	}
}
