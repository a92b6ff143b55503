/*
 * Runs the ball in the third level: it takes a life and re-seats the ball on paddlecontroller3
 * when it drops below y = -100. When no brick tagged special or normal remains, it loads the
 * youwon scene instead of another level. Scoring matches the second level: 30 for special, 20 for
 * normal, and a 100 bonus plus a random power-up when powerUpCounter reaches 2.
 */
using Boo.Lang;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ballcontroller3 : MonoBehaviour
{
	public float speed;

	public GameObject ball;

	public AudioClip bricksound;

	public AudioClip wallsound;

	/// <summary>
	/// Kept between -1 and 2, and it survives a lost life, so a run of special hits can span balls.
	/// </summary>
	public int powerUpCounter;

	public GameObject[] powers;

	public int rand;

	public AudioClip powerUpSound;

	public ballcontroller3()
	{
		speed = 4250f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Falling below -100 costs a life; the ball sits 5 units above the paddle, asleep, until
		// the paddle launches it. A life count of exactly 0 loads gameover.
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
			paddlecontroller3 paddle = (paddlecontroller3)GameObject.FindGameObjectWithTag("paddle").GetComponent(typeof(paddlecontroller3));
			paddle.attachedBall = base.gameObject;
			if (gamecontroller.lives == 0)
			{
				Application.LoadLevel("gameover");
			}
		}
		if (GameObject.FindGameObjectsWithTag("special").Length < 1 && GameObject.FindGameObjectsWithTag("normal").Length < 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			Application.LoadLevel("youwon");
		}
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "special")
		{
			// Caps the count at 2, the value that triggers the reward further down.
			if (powerUpCounter < 2)
			{
				powerUpCounter++;
			}
			base.audio.PlayOneShot(bricksound, 0.5f);
			UnityEngine.Object.Destroy(col.gameObject);
			if (gamecontroller.score >= 0)
			{
				gamecontroller.score += 30;
			}
		}
		else if (col.gameObject.tag == "normal")
		{
			// Normal hits lower the count but not below -1. For example, -1 followed by special,
			// special, special reaches 2.
			if (powerUpCounter > -1)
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
		// Index from 0 to 3, since integer Range excludes 4. The drop appears at a random x
		// between -160 and 160 at height 105.
		rand = UnityEngine.Random.Range(0, 4);
		UnityEngine.Object.Instantiate(powers[rand], new Vector3(UnityEngine.Random.Range(-160f, 160f), 105f, -5f), Quaternion.identity);
	}

	public virtual void Main()
	{
	}
}
