// Stand-in for the game engine's value types and the data its physics and coroutines hand over.
namespace UnityEngine
{
	/// <summary>
	/// Vector3 has no == here, and Assert.Equal falls back on the struct's field-by-field Equals,
	/// which is exact. Unity's Vector3 also defines ==, which treats vectors a tiny distance apart
	/// as equal.
	/// </summary>
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public static Quaternion identity { get { return new Quaternion { w = 1f }; } }

		// Rotates v: v + 2w(u x v) + 2u x (u x v), with u the vector part.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2f;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }

		public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;

		public Collider thisCollider;

		public Collider otherCollider;

		public ContactPoint(Vector3 point, Collider thisCollider, Collider otherCollider)
		{
			this.point = point;
			this.thisCollider = thisCollider;
			this.otherCollider = otherCollider;
		}
	}

	public class Collision
	{
		public GameObject gameObject;

		public ContactPoint[] contacts;

		public Collision(GameObject gameObject, params ContactPoint[] contacts)
		{
			this.gameObject = gameObject;
			this.contacts = contacts;
		}
	}

	public enum KeyCode
	{
		Escape = 27,
		P = 112
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
