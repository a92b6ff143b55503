/*
 * Plays obstacleSound at half volume whenever an object tagged ball hits this obstacle. Any other
 * collision makes no sound.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class obstaclescript : MonoBehaviour
{
	public AudioClip obstacleSound;

	public obstaclescript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "ball")
		{
			base.audio.PlayOneShot(obstacleSound, 0.5f);
		}
	}

	public virtual void Main()
	{
	}
}
