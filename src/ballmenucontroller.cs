/*
 * Gives the menu ball a single upward push of 2500 on start. It destroys the ball object once
 * mainmenucontroller.ballonscreen reports that the tagged ball has left the camera view.
 */
using Boo.Lang.Runtime;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ballmenucontroller : MonoBehaviour
{
	public GameObject ball;

	public ballmenucontroller()
	{
	}

	public virtual void Start()
	{
		base.rigidbody.AddForce(0f, 2500f, 0f);
	}

	public virtual void Update()
	{
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(typeof(mainmenucontroller), "ballonscreen"), false))
		{
			UnityEngine.Object.Destroy(ball);
		}
	}

	public virtual void Main()
	{
	}
}
