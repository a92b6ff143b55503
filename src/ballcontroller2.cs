/*
 * Runs the ball in the second level with the same fall, hand-back and level-clear checks as the
 * first. It returns the ball to paddlecontroller2 and loads level3 once no brick tagged special or
 * normal remains. Special bricks score 30 and normal bricks 20. A run of special hits pushes
 * powerUpCounter up to 2, which drops a power-up.
 */
using Boo.Lang;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ballcontroller2 : MonoBehaviour
{
	public float speed;

	public GameObject ball;

	public AudioClip bricksound;

	public AudioClip wallsound;

	/// <summary>
	/// Stays between -1 and 2. It is not cleared when a life is lost, so progress toward a power-up
	/// carries over to the next ball.
	/// </summary>
	public int powerUpCounter;

	public GameObject[] powers;

	public int rand;

	public AudioClip powerUpSound;

	public ballcontroller2()
	{
		speed = 4250f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// A ball below y = -100 costs a life, is put back 5 units above the paddle and is put to
		// sleep until the paddle launches it again.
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
			paddlecontroller2 paddle = (paddlecontroller2)GameObject.FindGameObjectWithTag("paddle").GetComponent(typeof(paddlecontroller2));
			paddle.attachedBall = base.gameObject;
			if (gamecontroller.lives == 0)
			{
				Application.LoadLevel("gameover");
			}
		}
		if (GameObject.FindGameObjectsWithTag("special").Length < 1 && GameObject.FindGameObjectsWithTag("normal").Length < 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			Application.LoadLevel("level3");
		}
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "special")
		{
			// Capped at 2 here, and a count of 2 is reset to 0 below in the same call.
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
			// Each normal hit lowers the count to a floor of -1. From -1 it takes three special
			// hits in a row (0, 1, 2) to earn a power-up.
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
		// Checked after every collision, whatever was hit, but it can only be true straight after
		// a special brick raised the count to 2.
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
		// The integer overload excludes 4, so this is an index from 0 to 3 into powers.
		rand = UnityEngine.Random.Range(0, 4);
		UnityEngine.Object.Instantiate(powers[rand], new Vector3(UnityEngine.Random.Range(-160f, 160f), 105f, -5f), Quaternion.identity);
	}

	public virtual void Main()
	{
	}
}
