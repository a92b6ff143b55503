/*
 * Controls the paddle in the second level, the same way as the first. It tracks the mouse x within
 * bounds and holds attachedBall until a left click launches it. It fires lasers on a right click
 * while greenpillScript.canShoot is true, and cycles four materials in a coroutine.
 * ballcontroller2 sets attachedBall again after a lost ball, which puts the paddle back into
 * carrying.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class paddlecontroller2 : MonoBehaviour
{
	public float yposition;

	public float zposition;

	/// <summary>
	/// The usable half-width is xboundary minus maxboundary. With maxboundary at its default 20 and
	/// xboundary 180, x is kept within -160 to 160.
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

	public paddlecontroller2()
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
		// Out-of-range x is clamped to the nearest bound, and y and z are reset to yposition and
		// zposition on those frames only.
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
			// Holding a ball forces the paddle back to a fixed size and disables shooting, so
			// these effects end when a ball is lost.
			base.gameObject.transform.localScale = new Vector3(36f, 4f, 12f);
			greenpillScript.canShoot = false;
			ballRigidbody = attachedBall.rigidbody;
			// Keeps the held ball 5.5 units above the paddle centre. The spawn point 40 above is
			// overridden on the first frame.
			ballRigidbody.position = base.transform.position + new Vector3(0f, 5.5f, 0f);
			if (Input.GetMouseButton(0))
			{
				ballRigidbody.isKinematic = false;
				ballRigidbody.AddForce(0f, ballspeed, 0f);
				// A single push is applied on the first frame the left button is held, and
				// dropping the reference stops the carry.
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
				// Force scales with the hit offset from the centre. An offset of -8 gives -800 in
				// x, steering the ball left.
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
			// The laser spawns 10 units above the paddle, nudged 3.9 toward -z, with the paddle's
			// rotation, and is pushed 4250 along its local up.
			Rigidbody laser = (Rigidbody)UnityEngine.Object.Instantiate(laserRigidbody, new Vector3(base.transform.position.x, base.transform.position.y + 10f, base.transform.position.z - 3.9f), base.transform.rotation);
			laser.AddRelativeForce(Vector3.up * 4250f);
		}
	}

	public virtual IEnumerator paddleColours()
	{
		while (true)
		{
			// Reads materials 0 to 3, each shown for 4 seconds, and loops forever while the object
			// exists.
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
