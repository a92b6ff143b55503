/*
 * Holds lives and score for the whole run as statics, shared by the ball, paddle-scene HUD and
 * game-over scripts. It draws both at the top-left of the screen using the assigned skin.
 */
using Boo.Lang.Runtime;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gamecontroller : MonoBehaviour
{
	/// <summary>
	/// Static fields outlive scene loads, so the counts carry across levels. gameover sets them
	/// back to 3 and 0.
	/// </summary>
	[NonSerialized]
	public static int lives = 3;

	[NonSerialized]
	public static int score;

	public GUISkin style;

	public gamecontroller()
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
		GUI.skin = style;
		GUI.Label(new Rect(15f, 8f, 100f, 30f), RuntimeServices.op_Addition("Score: ", score));
		GUI.Label(new Rect(15f, 35f, 100f, 30f), RuntimeServices.op_Addition("Lives: ", lives));
	}

	public virtual void Main()
	{
	}
}
