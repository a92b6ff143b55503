/*
 * Controls the paddle in the third level. It follows the mouse x within bounds, holds attachedBall
 * in place until a left click launches it, and shoots lasers on a right click while
 * greenpillScript.canShoot is set. Start spawns a ball and starts the four-material colour loop.
 * ballcontroller3 writes attachedBall after a lost ball, which makes the paddle carry it again.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class paddlecontroller3 : MonoBehaviour
{
	public float yposition;

	public float zposition;

	/// <summary>
	/// The paddle's reach on each side is xboundary minus maxboundary. For example, xboundary 180
	/// and maxboundary 20 give a range of -160 to 160.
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

	public paddlecontroller3()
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
		// When x passes either bound, the whole position is replaced, so y and z also snap to
		// yposition and zposition.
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
			// Carrying a ball restores a fixed paddle scale and turns shooting off, resetting size
			// and laser effects each time a ball is lost.
			base.gameObject.transform.localScale = new Vector3(36f, 4f, 12f);
			greenpillScript.canShoot = false;
			ballRigidbody = attachedBall.rigidbody;
			// The held ball follows the paddle 5.5 units above it, overriding the spawn height of
			// 40 on the first frame.
			ballRigidbody.position = base.transform.position + new Vector3(0f, 5.5f, 0f);
			if (Input.GetMouseButton(0))
			{
				ballRigidbody.isKinematic = false;
				ballRigidbody.AddForce(0f, ballspeed, 0f);
				// Launch happens once, on the first frame the left button is down. Nulling the
				// field hands the ball over to physics.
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
				// Push is proportional to where the ball struck: 5 units right of centre gives
				// +500 in x, 5 left gives -500.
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
			// The laser copies the paddle's rotation and starts 10 units above it, 3.9 toward -z.
			// Its force is applied in its own local up direction.
			Rigidbody laser = (Rigidbody)UnityEngine.Object.Instantiate(laserRigidbody, new Vector3(base.transform.position.x, base.transform.position.y + 10f, base.transform.position.z - 3.9f), base.transform.rotation);
			laser.AddRelativeForce(Vector3.up * 4250f);
		}
	}

	public virtual IEnumerator paddleColours()
	{
		while (true)
		{
			// Four materials, 4 seconds each, repeat every 16 seconds, so the array needs at least
			// four entries.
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
