// Stands in for the Unity engine, which is not here: only the members that SmoothFollow calls, doing their real math.
namespace UnityEngine
{
	public class Object
	{
		public static implicit operator bool(Object value)
		{
			return value != null;
		}
	}

	public class Transform : Object
	{
		public Vector3 position;
		public Vector3 eulerAngles; // degrees
	}

	public class MonoBehaviour : Object
	{
		public Transform transform = new Transform();
	}

	public static class Time
	{
		// The seconds of the current frame, set by whatever runs the frames.
		public static float deltaTime;
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 forward = new Vector3(0f, 0f, 1f);
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}
	}

	// A rotation kept as its Euler angles in degrees, applied z first, then x, then y.
	public struct Quaternion
	{
		private Vector3 angles;

		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion quaternion = new Quaternion();
			quaternion.angles = new Vector3(x, y, z);
			return quaternion;
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion.Rotate(ref v.x, ref v.y, q.angles.z);
			Quaternion.Rotate(ref v.y, ref v.z, q.angles.x);
			Quaternion.Rotate(ref v.z, ref v.x, q.angles.y);
			return v;
		}

		// Turns the point (a, b) by the angle in its plane, from a toward b.
		private static void Rotate(ref float a, ref float b, float degrees)
		{
			float cos = (float)System.Math.Cos(degrees * System.Math.PI / 180.0);
			float sin = (float)System.Math.Sin(degrees * System.Math.PI / 180.0);
			float turned = a * cos - b * sin;
			b = a * sin + b * cos;
			a = turned;
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * System.Math.Clamp(t, 0f, 1f);
		}

		// Goes the shorter way round the circle.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360f + 540f) % 360f - 180f;
			return Mathf.Lerp(a, a + delta, t);
		}
	}
}
