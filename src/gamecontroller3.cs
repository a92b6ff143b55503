/*
 * Draws the score and lives labels for its scene from the static counters held by gamecontroller.
 * It sets its own skin first, in the same top-left rectangles used by the other HUD scripts.
 */
using Boo.Lang.Runtime;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gamecontroller3 : MonoBehaviour
{
	public GUISkin style;

	public gamecontroller3()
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
