/*
 * Draws the HUD for its scene. It reads score and lives from the statics in gamecontroller, so the
 * counts carried from earlier levels appear here, in the same label rectangles as the first level.
 */
using Boo.Lang.Runtime;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gamecontroller2 : MonoBehaviour
{
	public GUISkin style;

	public gamecontroller2()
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
		GUI.Label(new Rect(15f, 8f, 100f, 30f), RuntimeServices.op_Addition("Score: ", gamecontroller.score));
		GUI.Label(new Rect(15f, 35f, 100f, 30f), RuntimeServices.op_Addition("Lives: ", gamecontroller.lives));
	}

	public virtual void Main()
	{
	}
}
