// Stand-in for the game engine's frame loop, driven by the host: the scene, frames, messages and collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();

		// The host's builder of a scene by name.
		public static Action<string> build;

		// Game time: scaled by Time.timeScale, so paused frames add none.
		static float time;

		static readonly List<(MonoBehaviour owner, IEnumerator steps, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		// The scene's objects go and the host builds the named scene.
		public static void Load(string level)
		{
			foreach (GameObject gameObject in scene.ToArray())
			{
				Object.Destroy(gameObject);
			}
			routines.Clear();
			Application.pending = null;
			Application.loadedLevelName = level;
			build(level);
		}

		public static void Step(float seconds)
		{
			float delta = seconds * Time.timeScale;
			time += delta;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour && behaviour.started)
				{
					Call(behaviour, "Update");
				}
			}
			foreach (var routine in routines.ToArray())
			{
				if (!routine.owner || time >= routine.until)
				{
					routines.Remove(routine);
					if (routine.owner)
					{
						Resume(routine.owner, routine.steps);
					}
				}
			}
			foreach (GameObject gameObject in scene.ToArray())
			{
				Rigidbody body = gameObject.rigidbody;
				if (body && !body.isKinematic && !body.sleeping)
				{
					if (body.useGravity)
					{
						body.velocity += gravity * delta;
					}
					body.position += body.velocity * delta;
				}
			}
			GUI.labels.Clear();
			GUI.windows.Clear();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour)
				{
					Call(behaviour, "OnGUI");
				}
			}
			Input.buttons.Clear();
			Input.keys.Clear();
			GUILayout.clicked = null;
			if (Application.pending != null)
			{
				Load(Application.pending);
			}
		}

		// Calls a message by name on each behaviour of the object, whatever its access.
		public static void Send(GameObject gameObject, string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
			{
				Call(behaviour, message, args);
			}
		}

		// What the physics reports when a and b touch at point: each gets OnCollisionEnter.
		public static void Collide(GameObject a, GameObject b, Vector3 point)
		{
			Collider colliderA = (Collider)a.GetComponent(typeof(Collider));
			Collider colliderB = (Collider)b.GetComponent(typeof(Collider));
			Send(a, "OnCollisionEnter", new Collision(b, new ContactPoint(point, colliderA, colliderB)));
			Send(b, "OnCollisionEnter", new Collision(a, new ContactPoint(point, colliderB, colliderA)));
		}

		internal static object Call(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// Runs a coroutine to its next yield; a WaitForSeconds holds it until that much game time has passed.
		internal static void Resume(MonoBehaviour owner, IEnumerator steps)
		{
			if (steps.MoveNext())
			{
				float wait = steps.Current is WaitForSeconds w ? w.seconds : 0f;
				routines.Add((owner, steps, time + wait));
			}
		}

		static MonoBehaviour[] Behaviours()
		{
			return scene.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}
	}
}
