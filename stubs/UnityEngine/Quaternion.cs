// Stand-in for UnityEngine.Quaternion. The game is 2D, so a rotation is kept as Euler angles in
// degrees; only the z angle turns anything.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion();
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
		public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);
		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			float a = (float)(Math.Atan2(to.y, to.x) - Math.Atan2(from.y, from.x)) * Mathf.Rad2Deg;
			return Euler(0, 0, a);
		}
	}
}
