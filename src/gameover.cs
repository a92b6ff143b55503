/*
 * On entering the game-over scene, plays the clip once. It then resets gamecontroller.lives to 3
 * and score to 0, so the next run starts from scratch.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gameover : MonoBehaviour
{
	public AudioClip gameoversound;

	public gameover()
	{
	}

	public virtual void Start()
	{
		playSound();
		gamecontroller.lives = 3;
		gamecontroller.score = 0;
	}

	public virtual void playSound()
	{
		base.audio.PlayOneShot(gameoversound);
	}

	public virtual void Main()
	{
	}
}
