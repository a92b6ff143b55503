// Drives the example's scenes as the engine would, for the tests.
using System.Linq;
using UnityEngine;

static class Play
{
	// A new run's shared statics, then the scene loaded and its first frame.
	public static void Load(string level)
	{
		Engine.build = Scenes.Build;
		gamecontroller.score = 0;
		gamecontroller.lives = 3;
		greenpillScript.canShoot = false;
		Time.timeScale = 1f;
		Application.quitRequested = false;
		Input.mousePosition = new Vector3(Screen.width / 2f, 0f, 0f);
		Engine.Load(level);
		Frame();
	}

	// One frame, with the mouse buttons pressed in it.
	public static void Frame(params int[] buttons)
	{
		Input.buttons.UnionWith(buttons);
		Engine.Step(0.02f);
	}

	public static void Key(KeyCode key)
	{
		Input.keys.Add(key);
		Frame();
	}

	public static T[] All<T>()
	{
		return Engine.scene.Select(o => o.GetComponent(typeof(T))).OfType<T>().ToArray();
	}

	public static T Get<T>(GameObject gameObject)
	{
		return (T)(object)gameObject.GetComponent(typeof(T));
	}

	public static GameObject Find(string tag)
	{
		return GameObject.FindGameObjectWithTag(tag);
	}

	// A left click launches the ball that the paddle holds.
	public static GameObject Launch()
	{
		Frame(0);
		return Find("ball");
	}

	// Reports a hit of the object on the first in the scene with the tag, as the physics would.
	public static void Hit(GameObject gameObject, string tag)
	{
		Engine.Collide(gameObject, Find(tag), Find(tag).transform.position);
	}

	public static void Fall(GameObject ball)
	{
		ball.transform.position = new Vector3(30f, -101f, 0f);
		Frame();
	}
}
