/*
 * Runs the ball in the first level. Each frame it checks whether the ball has fallen below y =
 * -100. If so, it takes a life from the shared static gamecontroller.lives, parks the ball on the
 * paddle and hands it back through paddlecontroller.attachedBall. A hit on a brick tagged special
 * or normal destroys the brick, adds score and moves powerUpCounter, and a count of 2 drops a
 * random power-up. Once no brick of either tag remains, the scene named level2 loads.
 */
using Boo.Lang;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ballcontroller : MonoBehaviour
{
	public float speed;

	public GameObject ball;

	public AudioClip bricksound;

	public AudioClip wallsound;

	/// <summary>
	/// Counts progress toward a power-up. A special brick raises it, and a normal brick right after
	/// a single special drops it back to 0, so only two special hits in a row reach 2.
	/// </summary>
	public int powerUpCounter;

	public GameObject[] powers;

	public int rand;

	public AudioClip powerUpSound;

	public ballcontroller()
	{
		speed = 4250f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// A lost ball is moved 5 units above the paddle and put to sleep, so the paddle carries it
		// until the next launch. The counter is also cleared here, so a lost ball ends any run of
		// special hits.
		if (!(base.transform.position.y >= -100f))
		{
			gamecontroller.lives--;
			float y = GameObject.FindGameObjectWithTag("paddle").transform.position.y + 5f;
			Vector3 position = base.transform.position;
			position.y = y;
			base.transform.position = position;
			float x = GameObject.FindGameObjectWithTag("paddle").transform.position.x;
			Vector3 position2 = base.transform.position;
			position2.x = x;
			base.transform.position = position2;
			ball.rigidbody.Sleep();
			paddlecontroller paddle = (paddlecontroller)GameObject.FindGameObjectWithTag("paddle").GetComponent(typeof(paddlecontroller));
			paddle.attachedBall = base.gameObject;
			powerUpCounter = 0;
			if (gamecontroller.lives == 0)
			{
				Application.LoadLevel("gameover");
			}
		}
		// This check runs every frame, so the level ends as soon as the last brick is destroyed,
		// or at once if the scene has no brick of either tag.
		if (GameObject.FindGameObjectsWithTag("special").Length < 1 && GameObject.FindGameObjectsWithTag("normal").Length < 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			Application.LoadLevel("level2");
		}
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		// Clamps a negative value back to 0 before counting, so the checks below only ever see 0,
		// 1 or 2.
		if (powerUpCounter < 0)
		{
			powerUpCounter = 0;
		}
		if (col.gameObject.tag == "special")
		{
			if (powerUpCounter == 0 || powerUpCounter == 1)
			{
				powerUpCounter++;
			}
			base.audio.PlayOneShot(bricksound, 0.5f);
			UnityEngine.Object.Destroy(col.gameObject);
			if (gamecontroller.score >= 0)
			{
				gamecontroller.score += 20;
			}
		}
		else if (col.gameObject.tag == "normal")
		{
			if (powerUpCounter == 1)
			{
				powerUpCounter--;
			}
			base.audio.PlayOneShot(bricksound, 0.5f);
			UnityEngine.Object.Destroy(col.gameObject);
			if (gamecontroller.score >= 0)
			{
				gamecontroller.score += 20;
			}
		}
		// Worked example: special, special gives 1 then 2, which drops a power-up, adds the 100
		// bonus and resets to 0. Special, normal, special gives 1, 0, 1 and no reward.
		if (powerUpCounter == 2)
		{
			generatePower();
			gamecontroller.score += 100;
			powerUpCounter = 0;
		}
		if (col.gameObject.tag == "wall")
		{
			base.audio.PlayOneShot(wallsound, 0.5f);
		}
	}

	public virtual void generatePower()
	{
		base.audio.PlayOneShot(powerUpSound, 0.5f);
		// Integer Random.Range excludes the upper bound, so rand is 0 to 3 and powers must hold at
		// least four prefabs.
		rand = UnityEngine.Random.Range(0, 4);
		UnityEngine.Object.Instantiate(powers[rand], new Vector3(UnityEngine.Random.Range(-160f, 160f), 105f, -5f), Quaternion.identity);
	}

	public virtual void Main()
	{
	}
}
