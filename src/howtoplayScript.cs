/*
 * Draws the instructions screen with immediate-mode GUI. A paragraph at the top covers play and
 * pausing, followed by four titled columns describing the power-ups, each heading at y 350 with
 * its text below.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class howtoplayScript : MonoBehaviour
{
	public GUISkin skin;

	public howtoplayScript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// The skin is assigned on every OnGUI call before any label, so all labels drawn after it
		// use this style.
		GUI.skin = skin;
		GUI.Label(new Rect(75f, 85f, 900f, 150f), "The game consists in hitting the blocks which in this case are elements from the periodic table. All you have to do is keeping the ball in play. The aim is to get power-ups and to do so, you have to hit 2 consecutive blocks which make a chemical reaction for example Zinc and Iodine.\nTo pause the game you can either press \'ESC\' or \'P\'. Enjoy the game!");
		// Rectangles are fixed pixel coordinates rather than screen-relative ones. The columns
		// step about 250 pixels apart: headings at x 120, 375, 625 and 875, descriptions at 45,
		// 325, 575 and 825.
		GUI.Label(new Rect(120f, 350f, 100f, 50f), "Green Power-Up");
		GUI.Label(new Rect(45f, 400f, 250f, 150f), "The green pill gives the paddle the ability to shoot lasers to hit the blocks. The drawback is that when the blocks are hit with the laser, there is no chance for a power-up to drop. To shoot just press RIGHT-CLICK!");
		GUI.Label(new Rect(375f, 350f, 100f, 50f), "Red Power-Up");
		GUI.Label(new Rect(325f, 415f, 200f, 75f), "The red pill gives you an extra life which can be to a great advantage during the game.");
		GUI.Label(new Rect(625f, 350f, 100f, 50f), "Yellow Power-Up");
		GUI.Label(new Rect(575f, 400f, 200f, 75f), "The yellow pill shrinks the paddle. Better not take it!");
		GUI.Label(new Rect(875f, 350f, 100f, 50f), "Blue Power-Up");
		GUI.Label(new Rect(825f, 400f, 200f, 75f), "The blue pill expands the paddle to make it longer.");
	}

	public virtual void Main()
	{
	}
}
