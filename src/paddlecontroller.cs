/*
 * Controls the paddle in the first level. Each frame it follows the mouse x within bounds, carries
 * any ball held in attachedBall and launches it on a left click. It fires a laser on a right click
 * while greenpillScript.canShoot is set. Start spawns the first ball and starts a coroutine that
 * cycles four materials. ballcontroller writes attachedBall after a lost ball, which puts the
 * paddle back into its carrying state.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class paddlecontroller : MonoBehaviour
{
	public float yposition;

	public float zposition;

	/// <summary>
	/// The paddle may move as far as xboundary minus maxboundary to either side. For example,
	/// xboundary 180 allows x from -160 to 160.
	/// </summary>
	public float xboundary;

	public float maxboundary;

	public GameObject ballPrefab;

	public GameObject attachedBall;

	public Rigidbody ballRigidbody;

	public float ballspeed;

	public AudioClip paddlesound;

	public AudioClip laserSound;

	public Rigidbody laserRigidbody;

	public Material[] materials;

	public paddlecontroller()
	{
		maxboundary = 20f;
		ballspeed = 4250f;
	}

	public virtual void Start()
	{
		spawnBall();
		StartCoroutine("paddleColours");
	}

	public virtual void Update()
	{
		float x = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
		Vector3 position = base.transform.position;
		position.x = x;
		base.transform.position = position;
		// Clamping also forces y and z to yposition and zposition, but only on frames when x was
		// out of range.
		if (!(base.transform.position.x >= 0f - xboundary + maxboundary))
		{
			base.transform.position = new Vector3(0f - xboundary + maxboundary, yposition, zposition);
		}
		else if (!(base.transform.position.x <= xboundary - maxboundary))
		{
			base.transform.position = new Vector3(xboundary - maxboundary, yposition, zposition);
		}
		if (attachedBall)
		{
			// While a ball is held, the paddle goes back to a fixed scale and lasers are switched
			// off, clearing any size or shooting change from earlier.
			base.gameObject.transform.localScale = new Vector3(36f, 4f, 12f);
			greenpillScript.canShoot = false;
			ballRigidbody = attachedBall.rigidbody;
			// The ball is held 5.5 units above the paddle. spawnBall creates it 40 above, so the
			// first Update snaps it down.
			ballRigidbody.position = base.transform.position + new Vector3(0f, 5.5f, 0f);
			if (Input.GetMouseButton(0))
			{
				ballRigidbody.isKinematic = false;
				ballRigidbody.AddForce(0f, ballspeed, 0f);
				// Clearing the reference ends the carry, so later frames leave the ball to
				// physics.
				attachedBall = null;
			}
		}
		shoot();
	}

	public virtual void spawnBall()
	{
		attachedBall = (GameObject)UnityEngine.Object.Instantiate(ballPrefab, base.transform.position + new Vector3(0f, 40f, 0f), Quaternion.identity);
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		base.audio.PlayOneShot(paddlesound, 0.5f);
		ContactPoint[] contacts = col.contacts;
		int i = 0;
		int length = contacts.Length;
		while (i < length)
		{
			ContactPoint contact = contacts[i];
			if (contact.thisCollider == collider)
			{
				// Sideways push grows with the distance from the paddle centre. A hit 10 units
				// right of centre adds 1000 in x, and a hit left of centre gives a negative push.
				float offset = contact.point.x - base.transform.position.x;
				contact.otherCollider.rigidbody.AddForce(100f * offset, 0f, 0f);
			}
			i++;
		}
	}

	public virtual void shoot()
	{
		if (greenpillScript.canShoot && Input.GetMouseButtonDown(1))
		{
			base.audio.PlayOneShot(laserSound, 0.5f);
			// The laser starts 10 units above and 3.9 toward -z from the paddle, then is pushed
			// along its own up axis.
			Rigidbody laser = (Rigidbody)UnityEngine.Object.Instantiate(laserRigidbody, new Vector3(base.transform.position.x, base.transform.position.y + 10f, base.transform.position.z - 3.9f), base.transform.rotation);
			laser.AddRelativeForce(Vector3.up * 4250f);
		}
	}

	public virtual IEnumerator paddleColours()
	{
		while (true)
		{
			// Indexes 0 to 3 are read, so materials needs four entries. One full cycle takes 16
			// seconds and then repeats until the object is destroyed.
			base.renderer.sharedMaterial = materials[0];
			yield return new WaitForSeconds(4f);
			base.renderer.sharedMaterial = materials[1];
			yield return new WaitForSeconds(4f);
			base.renderer.sharedMaterial = materials[2];
			yield return new WaitForSeconds(4f);
			base.renderer.sharedMaterial = materials[3];
			yield return new WaitForSeconds(4f);
		}
	}

	public virtual void Main()
	{
	}
}
