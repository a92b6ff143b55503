// One test for each job of the game, then the rules that the jobs rest on.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests share static state: the scene, GUI labels, input, Time.timeScale and the score and
/// lives in gamecontroller. The assembly attribute above therefore runs them one at a time.
/// </summary>
public class GameTests
{
	[Fact]
	public void TheMenuRestoresTimePaintsItsButtonsAndPlaysTheirIntro()
	{
		Load("level1");
		// timeScale is set to 0 before the menu loads, so that the assert shows the menu's scripts
		// put it back to 1 within a frame.
		Time.timeScale = 0f;
		Engine.Load("menu");
		Frame();
		Assert.Equal(1f, Time.timeScale);
		mainmenucontroller[] buttons = All<mainmenucontroller>();
		Assert.Equal(3, buttons.Length);
		Assert.All(buttons, b => Assert.Equal(Color.black, b.renderer.material.color));
		Assert.All(buttons, b => Assert.Equal(new[] { b.intro }, b.audio.played));
		Engine.Send(buttons[0].gameObject, "OnMouseEnter");
		Assert.Equal(Color.blue, buttons[0].renderer.material.color);
		Engine.Send(buttons[0].gameObject, "OnMouseExit");
		Assert.Equal(Color.black, buttons[0].renderer.material.color);
	}

	/// <summary>
	/// The flags are tried in the order quit, howtoplay, back. When all three are set, quit wins,
	/// no level loads, loadedLevelName stays "menu" and the button survives. With howtoplay and
	/// back both set, howtoplay wins.
	/// </summary>
	[Theory]
	[InlineData(false, false, false, "level1")]
	[InlineData(false, false, true, "menu")]
	[InlineData(false, true, true, "howtoplay")]
	[InlineData(true, true, true, null)]
	public void AMenuButtonQuitsOrLoadsByTheFirstFlagSet(bool quit, bool howtoplay, bool back, string level)
	{
		Load("menu");
		mainmenucontroller button = All<mainmenucontroller>()[0];
		button.quit = quit;
		button.howtoplay = howtoplay;
		button.back = back;
		Engine.Send(button.gameObject, "OnMouseUp");
		Frame();
		Assert.Equal(level == null, Application.quitRequested);
		// Once a level loads, Engine.Load has destroyed every scene object, and a component whose
		// GameObject is destroyed tests false.
		Assert.Equal(level != null, !button);
		Assert.Equal(level ?? "menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheMenuBallRisesAndGoesOnceOutOfView()
	{
		Load("menu");
		GameObject ball = Find("ball");
		// A single 2 s step leaves the ball alive above y 0. After 3 s more it is out of view and
		// has been destroyed.
		Engine.Step(2f);
		Frame();
		Assert.True(ball);
		Assert.True(ball.transform.position.y > 0f);
		Engine.Step(3f);
		Frame();
		Assert.False(ball);
	}

	[Fact]
	public void HowToPlayDrawsItsHelpWithItsSkinAndGoesBack()
	{
		Load("howtoplay");
		Assert.Same(All<howtoplayScript>()[0].skin, GUI.skin);
		// There are nine labels in all, four of them the pill names. GUI.skin is the very GUISkin
		// that Scenes gave the script.
		Assert.Equal(9, GUI.labels.Count);
		Assert.Subset(GUI.labels.ToHashSet(), new HashSet<string> { "Green Power-Up", "Red Power-Up", "Yellow Power-Up", "Blue Power-Up" });
		Engine.Send(All<mainmenucontroller>()[0].gameObject, "OnMouseUp");
		Frame();
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("level1", typeof(paddlecontroller))]
	[InlineData("level2", typeof(paddlecontroller2))]
	[InlineData("level3", typeof(paddlecontroller3))]
	public void ThePaddleFollowsTheMouseHoldsAndLaunchesTheBallAndCyclesItsMaterials(string level, Type paddleType)
	{
		Load(level);
		dynamic paddle = Find("paddle").GetComponent(paddleType);
		GameObject ball = Find("ball");
		Assert.Same(ball, paddle.attachedBall);
		// Whatever the scale is set to, one frame sets the width to 36 and turns lasers off.
		paddle.transform.localScale = new Vector3(60f, 4f, 12f);
		greenpillScript.canShoot = true;
		Input.mousePosition = new Vector3(Screen.width / 2f + 128f, 0f, 0f);
		Frame();
		// The mouse is 128 px right of the centre, and 128 × 0.3125 gives x 40. The held ball
		// rides 5.5 units above the paddle's y of -90.
		Assert.Equal(new Vector3(40f, -90f, 0f), paddle.transform.position);
		Assert.Equal(new Vector3(40f, -84.5f, 0f), ball.transform.position);
		Assert.Equal(36f, paddle.transform.localScale.x);
		Assert.False(greenpillScript.canShoot);
		Frame(0);
		Assert.Null(paddle.attachedBall);
		Assert.Equal(85f, ball.rigidbody.velocity.y, 3);
		Assert.Same(paddle.materials[0], paddle.renderer.sharedMaterial);
		Engine.Step(3.5f);
		Time.timeScale = 0f;
		// At timeScale 0 this 4 s step adds no game time, so the material cannot change here. The
		// next 1 s step does change it.
		Engine.Step(4f);
		Assert.Same(paddle.materials[0], paddle.renderer.sharedMaterial);
		Time.timeScale = 1f;
		Engine.Step(1f);
		Assert.Same(paddle.materials[1], paddle.renderer.sharedMaterial);
	}

	[Fact]
	public void ThePaddleStopsAtBothBoundsAndPushesOffCentreHitsSideways()
	{
		Load("level1");
		GameObject paddle = Find("paddle");
		// An x of -100 px maps to -191.25 and is held at -160. Screen.width + 100 maps to 191.25
		// and is held at 160.
		Input.mousePosition = new Vector3(-100f, 0f, 0f);
		Frame();
		Assert.Equal(new Vector3(-160f, -90f, 0f), paddle.transform.position);
		Input.mousePosition = new Vector3(Screen.width + 100f, 0f, 0f);
		GameObject ball = Launch();
		Assert.Equal(new Vector3(160f, -90f, 0f), paddle.transform.position);
		// A hit 5 units right of the paddle's centre gives the ball an x velocity of 10.
		Engine.Collide(ball, paddle, paddle.transform.position + new Vector3(5f, 0f, 0f));
		Assert.Equal(10f, ball.rigidbody.velocity.x, 3);
		Assert.Equal(new[] { Get<paddlecontroller>(paddle).paddlesound }, Get<AudioSource>(paddle).played);
	}

	[Fact]
	public void PlayFromTheMenuClearsLevel1AndLoadsLevel2WithTheScoreOfItsHits()
	{
		Load("menu");
		Engine.Send(All<mainmenucontroller>().First(b => !b.quit && !b.howtoplay && !b.back).gameObject, "OnMouseUp");
		Frame();
		Assert.Equal("level1", Application.loadedLevelName);
		Frame();
		GameObject ball = Launch();
		foreach (GameObject brick in GameObject.FindGameObjectsWithTag("special").Concat(GameObject.FindGameObjectsWithTag("normal")))
		{
			Engine.Collide(ball, brick, brick.transform.position);
		}
		Frame();
		Assert.Equal("level2", Application.loadedLevelName);
		Assert.False(ball);
		// Six hits of 20; the four specials, hit first, make two streaks of 100.
		Assert.Equal(320, gamecontroller.score);
	}

	[Fact]
	public void Level1UndoesAStreakOf1OnANormalClearsItOnAFallAndPaysAPillAt2()
	{
		Load("level1");
		GameObject ball = Launch();
		ballcontroller script = Get<ballcontroller>(ball);
		List<int> streak = new List<int>();
		// In level 1 a normal undoes a streak of 1 but never takes it below 0: special 1, normal
		// 0, normal 0, special 1.
		foreach (string tag in new[] { "special", "normal", "normal", "special" })
		{
			Hit(ball, tag);
			streak.Add(script.powerUpCounter);
		}
		Assert.Equal(new[] { 1, 0, 0, 1 }, streak);
		// A fall clears the streak, costs a life (3 to 2) and puts the ball back on the paddle at
		// (0, -85), 5 units above it.
		Fall(ball);
		Assert.Equal(0, script.powerUpCounter);
		Assert.Equal(2, gamecontroller.lives);
		Assert.Same(ball, All<paddlecontroller>()[0].attachedBall);
		Assert.Equal(new Vector3(0f, -85f, 0f), ball.transform.position);
		Hit(ball, "special");
		Hit(ball, "special");
		Assert.Equal(0, script.powerUpCounter);
		// Two specials pay a pill and reset the streak. The pill appears at y 105, and the score
		// is six brick hits of 20 plus 100.
		Assert.Equal(6 * 20 + 100, gamecontroller.score);
		Assert.Single(Engine.scene, o => o.transform.position.y == 105f);
		Hit(ball, "wall");
		Assert.Contains(script.wallsound, Get<AudioSource>(ball).played);
	}

	[Theory]
	[InlineData("level2", typeof(ballcontroller2), "level3")]
	[InlineData("level3", typeof(ballcontroller3), "youwon")]
	public void Levels2And3FloorTheStreakAtMinus1KeepItOnAFallAndLoadTheNextOnceClear(string level, Type ballType, string next)
	{
		Load(level);
		GameObject ball = Launch();
		dynamic script = ball.GetComponent(ballType);
		// In these levels the second normal would take the streak to -2, but it stays at -1. Two
		// specials then bring it to 1, and a fall leaves it there.
		Hit(ball, "normal");
		Hit(ball, "normal");
		Assert.Equal(-1, (int)script.powerUpCounter);
		Hit(ball, "special");
		Hit(ball, "special");
		Assert.Equal(1, (int)script.powerUpCounter);
		Fall(ball);
		Assert.Equal(1, (int)script.powerUpCounter);
		Assert.Equal(2, gamecontroller.lives);
		Assert.Equal(new Vector3(0f, -85f, 0f), ball.transform.position);
		Hit(ball, "special");
		Assert.Equal(0, (int)script.powerUpCounter);
		// Normals are worth 20 and specials 30. Two normals, three specials and one pill streak
		// give 40 + 90 + 100 = 230.
		Assert.Equal(2 * 20 + 3 * 30 + 100, gamecontroller.score);
		Assert.Single(Engine.scene, o => o.transform.position.y == 105f);
		// This is the sixth hit, one for each brick of "SSNSNS", so the level is clear and the
		// next loads after the frame.
		Hit(ball, "special");
		Frame();
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void TheLastFallLoadsGameOverWhichPlaysItsSoundAndResetsTheRun()
	{
		Load("level1");
		// With one life and a score of 70, the fall loads gameover, and gameover restores 3 lives
		// and a score of 0.
		gamecontroller.lives = 1;
		gamecontroller.score = 70;
		Fall(Launch());
		Assert.Equal("gameover", Application.loadedLevelName);
		Frame();
		gameover over = All<gameover>()[0];
		Assert.Equal(new[] { over.gameoversound }, over.audio.played);
		Assert.Equal(3, gamecontroller.lives);
		Assert.Equal(0, gamecontroller.score);
	}

	[Theory]
	[InlineData("level1", typeof(gamecontroller))]
	[InlineData("level2", typeof(gamecontroller2))]
	[InlineData("level3", typeof(gamecontroller3))]
	public void TheHudDrawsScoreAndLivesWithItsSkin(string level, Type hudType)
	{
		Load(level);
		gamecontroller.score = 120;
		gamecontroller.lives = 2;
		Frame();
		// All three HUD types draw the same static gamecontroller score and lives, and draw
		// exactly these two labels.
		Assert.Equal(new[] { "Score: 120", "Lives: 2" }, GUI.labels);
		// First(c => c) relies on the implicit bool, which skips the null results of objects that
		// lack the HUD.
		dynamic hud = Engine.scene.Select(o => o.GetComponent(hudType)).First(c => c);
		Assert.Same(hud.style, GUI.skin);
	}

	/// <summary>
	/// The power index follows the pills array: 0 blue, 1 yellow, 2 green, 3 red. canShoot starts
	/// opposite to what each row expects, so every pill's effect on it is seen: only green turns
	/// lasers on. Red leaves the width at 50 and adds a life.
	/// </summary>
	[Theory]
	[InlineData(0, 60f, false, 3)]
	[InlineData(1, 20f, false, 3)]
	[InlineData(2, 36f, true, 3)]
	[InlineData(3, 50f, true, 4)]
	public void ACaughtPillGoesAndSetsThePaddleAndAMissedOneGoesOffScreen(int power, float width, bool canShoot, int lives)
	{
		Load("level1");
		GameObject ball = Launch();
		GameObject paddle = Find("paddle");
		GameObject prefab = Get<ballcontroller>(ball).powers[power];
		paddle.transform.localScale = new Vector3(50f, 4f, 12f);
		greenpillScript.canShoot = power != 2;
		GameObject pill = (GameObject)UnityEngine.Object.Instantiate(prefab, paddle.transform.position, Quaternion.identity);
		Engine.Collide(pill, paddle, paddle.transform.position);
		Assert.False(pill);
		Assert.Equal(width, paddle.transform.localScale.x);
		Assert.Equal(canShoot, greenpillScript.canShoot);
		Assert.Equal(lives, gamecontroller.lives);
		// The view's bottom edge is at y -120, since orthographicSize is 120 and the camera is at
		// y 0. A pill at -121 is just past it and goes within a frame.
		GameObject missed = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(0f, -121f, 0f), Quaternion.identity);
		Frame();
		Assert.False(missed);
	}

	[Theory]
	[InlineData("level1", typeof(paddlecontroller))]
	[InlineData("level2", typeof(paddlecontroller2))]
	[InlineData("level3", typeof(paddlecontroller3))]
	public void WithLasersOnARightClickFiresALaserUpFromThePaddle(string level, Type paddleType)
	{
		Load(level);
		Launch();
		dynamic paddle = Find("paddle").GetComponent(paddleType);
		// A right click (button 1) fires nothing while canShoot is off.
		Frame(1);
		Assert.Empty(All<laserScript>());
		greenpillScript.canShoot = true;
		Frame(1);
		laserScript laser = Assert.Single(All<laserScript>());
		Assert.Equal(new AudioClip[] { paddle.laserSound }, (AudioClip[])paddle.audio.played);
		Assert.Equal(0f, laser.transform.position.x);
		// The laser starts 10 units above the paddle's y of -90. One 0.02 s step at 85 units per
		// second then lifts it by 1.7, to -78.3.
		Assert.Equal(-90f + 10f + 85f * 0.02f, laser.transform.position.y, 3);
		Assert.Equal(-3.9f, laser.transform.position.z, 3);
		Assert.Equal(85f, laser.rigidbody.velocity.y, 3);
	}

	[Theory]
	[InlineData("special", 50)]
	[InlineData("normal", 10)]
	[InlineData("wall", 0)]
	public void ALaserScoresABrickOrSoundsAWallAndGoesOnAnyHit(string tag, int score)
	{
		Load("level1");
		Launch();
		greenpillScript.canShoot = true;
		Frame(1);
		laserScript laser = All<laserScript>()[0];
		GameObject target = Find(tag);
		Engine.Collide(laser.gameObject, target, target.transform.position);
		Assert.False(laser);
		Assert.Equal(score, gamecontroller.score);
		Assert.Equal(tag == "wall", (bool)target);
		Assert.Equal(tag == "wall", laser.audio.played.Contains(laser.wallsound));
	}

	[Fact]
	public void TheObstacleSoundsOnlyWhenTheBallHitsIt()
	{
		Load("level1");
		GameObject ball = Launch();
		obstaclescript obstacle = All<obstaclescript>()[0];
		// The obstacle meeting something other than the ball plays nothing.
		Hit(obstacle.gameObject, "wall");
		Assert.Empty(obstacle.audio.played);
		Engine.Collide(ball, obstacle.gameObject, obstacle.transform.position);
		Assert.Equal(new[] { obstacle.obstacleSound }, obstacle.audio.played);
	}

	[Fact]
	public void EscapeOrPTogglesPauseWhoseWindowQuitsOrGoesToTheMenu()
	{
		Load("level1");
		Key(KeyCode.Escape);
		Assert.Equal(0f, Time.timeScale);
		// Escape pauses: timeScale goes to 0 and the "Pause Menu" window is drawn. P toggles back
		// and draws no window.
		Assert.Equal(new[] { "Pause Menu" }, GUI.windows);
		Key(KeyCode.P);
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(GUI.windows);
		Key(KeyCode.P);
		// Engine.Step clears GUILayout.clicked after each frame, so the click is set again before
		// every frame that should see it.
		GUILayout.clicked = "Quit";
		Frame();
		Assert.True(Application.quitRequested);
		GUILayout.clicked = "Main Menu";
		Frame();
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheWinScreenPlaysItsSoundResetsTheRunAndOffersReplayOrQuit()
	{
		Load("level3");
		gamecontroller.lives = 1;
		gamecontroller.score = 500;
		Engine.Load("youwon");
		Frame();
		winnerscript win = All<winnerscript>()[0];
		Assert.Equal(new[] { win.wonsound }, win.audio.played);
		Assert.Equal(3, gamecontroller.lives);
		Assert.Equal(0, gamecontroller.score);
		youwoncontroller[] buttons = All<youwoncontroller>();
		Engine.Send(buttons[0].gameObject, "OnMouseEnter");
		Assert.Equal(Color.blue, buttons[0].renderer.material.color);
		Engine.Send(buttons[0].gameObject, "OnMouseExit");
		Assert.Equal(Color.black, buttons[0].renderer.material.color);
		// The second button, built with quit set, quits. The first loads level 1 once the frame
		// ends.
		Engine.Send(buttons[1].gameObject, "OnMouseUp");
		Assert.True(Application.quitRequested);
		Engine.Send(buttons[0].gameObject, "OnMouseUp");
		Frame();
		Assert.Equal("level1", Application.loadedLevelName);
	}
}
