// Stand-in for the Unity engine, which is not here: its vector and rotation types, handing the math
// on to System.Numerics, with only the members that the code calls.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3 (0, 1, 0);

		internal Numerics.Vector3 N => new Numerics.Vector3 (x, y, z);

		internal static Vector3 From (Numerics.Vector3 v)
		{
			return new Vector3 (v.X, v.Y, v.Z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return From (a.N - b.N);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return Numerics.Vector3.Distance (a.N, b.N);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance (current, target);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return From (current.N + (target - current).N * (maxDistanceDelta / distance));
		}

		public override string ToString ()
		{
			return $"({x:F2}, {y:F2}, {z:F2})";
		}
	}

	public struct Quaternion
	{
		internal Numerics.Quaternion q;

		public static Quaternion identity => new Quaternion { q = Numerics.Quaternion.Identity };

		// The rotation that turns +z to forward and keeps y as near to upwards as it can.
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			if (forward.N.LengthSquared () == 0)
				return identity;
			var z = Numerics.Vector3.Normalize (forward.N);
			var x = Numerics.Vector3.Normalize (Numerics.Vector3.Cross (upwards.N, z));
			var y = Numerics.Vector3.Cross (z, x);
			var m = new Numerics.Matrix4x4 (x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
			return new Quaternion { q = Numerics.Quaternion.CreateFromRotationMatrix (m) };
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion { q = Numerics.Quaternion.Slerp (a.q, b.q, Math.Clamp (t, 0f, 1f)) };
		}
	}
}
