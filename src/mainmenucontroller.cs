/*
 * Acts as a clickable menu item. Its renderer turns blue while the mouse hovers over it and black
 * otherwise. Releasing the click loads a scene chosen by its flags, or quits. Start restores
 * normal time and plays the intro clip. A static property tells ballmenucontroller whether the
 * tagged ball is still inside the camera view.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class mainmenucontroller : MonoBehaviour
{
	public bool quit;

	public bool howtoplay;

	public bool back;

	public AudioClip intro;

	// True while the menu's ball is inside the main camera's view; ballmenucontroller reads it.
	public static bool ballonscreen
	{
		get
		{
			GameObject gameObject = GameObject.FindGameObjectWithTag("ball");
			// The screen corners (0,0) and (width,height), mapped into world space, give the
			// visible x and y bounds. A missing ball returns false.
			Vector3 min = Camera.main.ScreenToWorldPoint(new Vector3(0f, 0f, 0f));
			Vector3 max = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0f));
			return gameObject && gameObject.transform.position.x >= min.x && gameObject.transform.position.x <= max.x && gameObject.transform.position.y >= min.y && gameObject.transform.position.y <= max.y;
		}
	}

	public mainmenucontroller()
	{
	}

	public virtual void Start()
	{
		// Restores normal time in case an earlier scene changed Time.timeScale.
		Time.timeScale = 1f;
		base.renderer.material.color = Color.black;
		playSound();
	}

	public virtual void OnMouseEnter()
	{
		base.renderer.material.color = Color.blue;
	}

	public virtual void OnMouseExit()
	{
		base.renderer.material.color = Color.black;
	}

	public virtual void OnMouseUp()
	{
		// Flags are tested in the order quit, howtoplay, back, so the first one set wins. An item
		// with none set starts level1.
		if (quit)
		{
			Application.Quit();
		}
		else if (howtoplay)
		{
			Application.LoadLevel("howtoplay");
		}
		else if (back)
		{
			Application.LoadLevel("menu");
		}
		else
		{
			Application.LoadLevel("level1");
		}
	}

	public virtual void playSound()
	{
		base.audio.PlayOneShot(intro);
	}

	public virtual void Main()
	{
	}
}
