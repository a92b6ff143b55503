// Stand-in for the game engine's objects and components, doing only what the scripts ask of them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661 // == compares as the engine does; Equals stays by reference
	public class Object
	{
		bool destroyed;

		internal virtual bool alive { get { return !destroyed; } }

		// False for null and for a destroyed object, as in the engine.
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && obj.alive;
		}

		public static bool operator ==(Object a, Object b)
		{
			return a ? ReferenceEquals(a, b) : !b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
			{
				Engine.scene.Remove(gameObject);
			}
		}

		// Clones a GameObject, or the GameObject of a component and returns the clone's twin of it.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component component ? component.gameObject : (GameObject)original;
			GameObject clone = (GameObject)source.MemberwiseClone();
			clone.components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList();
			Dictionary<Object, Object> twins = new Dictionary<Object, Object> { { source, clone } };
			for (int i = 0; i < clone.components.Count; i++)
			{
				twins[source.components[i]] = clone.components[i];
			}
			// References to the original or its components now point at the clone.
			foreach (Component part in clone.components)
			{
				for (Type type = part.GetType(); type != null; type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(part) is Object value && twins.TryGetValue(value, out Object twin))
						{
							field.SetValue(part, twin);
						}
					}
				}
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.scene.Add(clone);
			return twins[original];
		}
	}

	public class GameObject : Object
	{
		public string tag;

		internal List<Component> components = new List<Component>();

		// A new GameObject is in the scene; the host takes a prefab out of it.
		public GameObject()
		{
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }

		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool alive { get { return base.alive && gameObject.alive; } }

		public Transform transform { get { return gameObject.transform; } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public AudioSource audio { get { return (AudioSource)gameObject.GetComponent(typeof(AudioSource)); } }

		public Renderer renderer { get { return (Renderer)gameObject.GetComponent(typeof(Renderer)); } }

		public Collider collider { get { return (Collider)gameObject.GetComponent(typeof(Collider)); } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(string methodName)
		{
			Engine.Resume(this, (System.Collections.IEnumerator)Engine.Call(this, methodName));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Quaternion rotation = Quaternion.identity;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public bool isKinematic;

		public bool useGravity = true;

		internal bool sleeping;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void Sleep()
		{
			sleeping = true;
			velocity = new Vector3(0f, 0f, 0f);
		}

		// A force acts for one physics step of 0.02 s on a body of mass 1, and wakes it.
		public void AddForce(float x, float y, float z)
		{
			velocity += new Vector3(x, y, z) * 0.02f;
			sleeping = false;
		}

		public void AddRelativeForce(Vector3 force)
		{
			Vector3 world = transform.rotation * force;
			AddForce(world.x, world.y, world.z);
		}
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();

		// The engine copies the shared material for this renderer; here each renderer has its own.
		public Material material { get { return sharedMaterial; } }
	}

	public class Material : Object
	{
		public Color color;
	}

	public class AudioSource : Component
	{
		// What this source played, oldest first; replaced, never changed, so clones do not share it.
		public AudioClip[] played = new AudioClip[0];

		public void PlayOneShot(AudioClip clip, float volume = 1f)
		{
			played = played.Append(clip).ToArray();
		}
	}

	public class AudioClip : Object
	{
	}

	public class GUISkin : Object
	{
	}

	// An orthographic camera: orthographicSize is half the height of its view in world units.
	public class Camera : Component
	{
		public float orthographicSize = 5f;

		// The camera tagged MainCamera in the scene.
		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
				return camera ? (Camera)camera.GetComponent(typeof(Camera)) : null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2f * orthographicSize / Screen.height;
			return transform.position + new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
		}
	}
}
