// The host's scenes: each one that Application.LoadLevel names, built from the game's scripts.
using System;
using UnityEngine;

public static class Scenes
{
	public static void Build(string level)
	{
		GameObject camera = new GameObject();
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 0f, -10f);
		// The camera sits at x 0, y 0, and orthographicSize 120 makes the view 240 units tall. On
		// the 768-pixel-high screen that is 0.3125 world units per pixel, so a mouse 128 pixels
		// right of the screen's centre maps to x 40.
		camera.AddComponent<Camera>().orthographicSize = 120f;
		// A level name that no case matches gets only this camera.
		switch (level)
		{
			case "menu":
				// The menu buttons sit at y 40, 0 and -40. The first has no flag set, so it is
				// Play; the second leads to the help and the third quits.
				MenuButton(40f);
				MenuButton(0f).howtoplay = true;
				MenuButton(-40f).quit = true;
				GameObject ball = Body("ball", 0f, -80f, false, false);
				ball.AddComponent<ballmenucontroller>().ball = ball;
				break;
			case "howtoplay":
				new GameObject().AddComponent<howtoplayScript>().skin = new GUISkin();
				MenuButton(-100f).back = true;
				break;
			case "level1":
				Level(typeof(paddlecontroller), typeof(ballcontroller), typeof(gamecontroller));
				break;
			case "level2":
				Level(typeof(paddlecontroller2), typeof(ballcontroller2), typeof(gamecontroller2));
				break;
			case "level3":
				Level(typeof(paddlecontroller3), typeof(ballcontroller3), typeof(gamecontroller3));
				break;
			case "gameover":
				Thing(null, 0f, 0f).AddComponent<gameover>().gameoversound = new AudioClip();
				MenuButton(-40f).back = true;
				break;
			case "youwon":
				Thing(null, 0f, 0f).AddComponent<winnerscript>().wonsound = new AudioClip();
				Button(0f).AddComponent<youwoncontroller>();
				Button(-40f).AddComponent<youwoncontroller>().quit = true;
				break;
		}
	}

	// Bricks in a row: S special, N normal.
	const string Bricks = "SSNSNS";

	/// <summary>
	/// The pills and the laser are built before the paddle because the ball and paddle scripts take
	/// them as fields. The ball and laser are prefabs, kept out of the scene so that only their
	/// Instantiate clones take part.
	/// </summary>
	static void Level(Type paddleType, Type ballType, Type hudType)
	{
		GameObject[] pills = { Pill<bluepillScript>(), Pill<yellowpillScript>(), Pill<greenpillScript>(), Pill<redpillScript>() };
		GameObject ball = Prefab(Body("ball", 0f, 0f, true, false));
		// The ball script's type differs per level, so its fields are set through dynamic and
		// bound by name when this runs. A script lacking one of these fields throws here.
		dynamic ballScript = ball.AddComponent(ballType);
		ballScript.ball = ball;
		ballScript.bricksound = new AudioClip();
		ballScript.wallsound = new AudioClip();
		ballScript.powerUpSound = new AudioClip();
		ballScript.powers = pills;
		GameObject laser = Prefab(Body(null, 0f, 0f, false, false));
		laserScript laserScript = laser.AddComponent<laserScript>();
		laserScript.bricksound = new AudioClip();
		laserScript.wallsound = new AudioClip();
		GameObject paddle = Body("paddle", 0f, -90f, true, false);
		paddle.AddComponent<Renderer>();
		dynamic paddleScript = paddle.AddComponent(paddleType);
		paddleScript.yposition = -90f;
		paddleScript.xboundary = 180f;
		paddleScript.ballPrefab = ball;
		// This hands over the laser's Rigidbody. Instantiate on a component clones that
		// component's whole GameObject and returns the clone's Rigidbody.
		paddleScript.laserRigidbody = laser.rigidbody;
		paddleScript.materials = new[] { new Material(), new Material(), new Material(), new Material() };
		paddleScript.paddlesound = new AudioClip();
		paddleScript.laserSound = new AudioClip();
		// Bricks are spaced 40 apart from x -100 at y 60. For "SSNSNS" the specials sit at x -100,
		// -60, 20 and 100, and the normals at -20 and 60.
		for (int i = 0; i < Bricks.Length; i++)
		{
			Thing(Bricks[i] == 'S' ? "special" : "normal", -100f + 40f * i, 60f);
		}
		// There are side walls at x ±170 and a top wall at y 125.
		Thing("wall", -170f, 0f);
		Thing("wall", 170f, 0f);
		Thing("wall", 0f, 125f);
		// The obstacle is untagged and sits at (0, 20), between the bricks and the paddle.
		Thing(null, 0f, 20f).AddComponent<obstaclescript>().obstacleSound = new AudioClip();
		((dynamic)new GameObject().AddComponent(hudType)).style = new GUISkin();
		new GameObject().AddComponent<pauseController>();
	}

	static mainmenucontroller MenuButton(float y)
	{
		mainmenucontroller button = Button(y).AddComponent<mainmenucontroller>();
		button.intro = new AudioClip();
		return button;
	}

	/// <summary>
	/// The Renderer gives the button a material whose colour the button scripts change.
	/// </summary>
	static GameObject Button(float y)
	{
		GameObject button = Thing(null, 0f, y);
		button.AddComponent<Renderer>();
		return button;
	}

	static GameObject Pill<T>() where T : Component
	{
		// A pill is the only body built with gravity on, and it is a prefab until a script
		// instantiates it.
		GameObject pill = Prefab(Body(null, 0f, 0f, false, true));
		pill.AddComponent<T>();
		return pill;
	}

	// A scene object at (x, y) with a collider and an audio source.
	static GameObject Thing(string tag, float x, float y)
	{
		GameObject thing = new GameObject();
		// The tag may be null, and FindGameObjectsWithTag(null) then matches every untagged
		// object.
		thing.tag = tag;
		thing.transform.position = new Vector3(x, y, 0f);
		thing.AddComponent<Collider>();
		thing.AddComponent<AudioSource>();
		return thing;
	}

	static GameObject Body(string tag, float x, float y, bool kinematic, bool gravity)
	{
		GameObject body = Thing(tag, x, y);
		Rigidbody rigidbody = body.AddComponent<Rigidbody>();
		rigidbody.isKinematic = kinematic;
		rigidbody.useGravity = gravity;
		return body;
	}

	// A prefab is not in the scene until Instantiate clones it in.
	static GameObject Prefab(GameObject gameObject)
	{
		// The GameObject constructor puts every new object in the scene, so a prefab has to be
		// taken out after it is built.
		Engine.scene.Remove(gameObject);
		return gameObject;
	}
}
