// The game's jobs, driven through the example's scenes as the engine would.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	[Fact]
	public void TheMenuBallRisesAndGoesOnceOutOfView()
	{
		Load("menu");
		GameObject ball = Find("ball");
		Engine.Step(2f);
		Frame();
		Assert.True(ball);
		Assert.True(ball.transform.position.y > 0f);
		Engine.Step(3f);
		Frame();
		Assert.False(ball);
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
}
