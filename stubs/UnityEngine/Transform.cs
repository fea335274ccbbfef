// Stand-in for UnityEngine.Transform and RectTransform: the hierarchy (parent, children in order, lookup
// by index and name, foreach over children) and a plain 2D placement: position, scale and a z angle.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent { get => parentT; set => SetParent(value, true); }
		public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();

		public Transform Find(string path) => Engine.Walk(this, path);
		public Transform FindChild(string path) => Find(path);

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			float angle = worldAngle;
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
				localRotation = Quaternion.Euler(localRotation.eulerAngles.x, localRotation.eulerAngles.y, angle - (p == null ? 0 : p.worldAngle));
			}
			Engine.Activate(gameObject);
		}
		static float Div(float a, float b) => b == 0 ? a : a / b;

		/// <summary>
		/// Only z angles add up through the parents, so x and y rotation never move children or
		/// turn right and up, while Unity applies the whole rotation.
		/// </summary>
		internal float worldAngle => localRotation.eulerAngles.z + (parentT == null ? 0 : parentT.worldAngle);
		public Vector3 lossyScale
		{
			get
			{
				if (parentT == null) return localScale;
				Vector3 p = parentT.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}
		static Vector3 Turn(Vector3 v, float degrees)
		{
			double a = degrees * Mathf.Deg2Rad, c = System.Math.Cos(a), s = System.Math.Sin(a);
			return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
		}
		internal Vector3 TransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			return Turn(new Vector3(p.x * s.x, p.y * s.y, p.z * s.z), worldAngle) + position;
		}
		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, v = Turn(p - position, -worldAngle);
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}
		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
			set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => Quaternion.Euler(localRotation.eulerAngles.x, localRotation.eulerAngles.y, worldAngle);
			set => localRotation = Quaternion.Euler(value.eulerAngles.x, value.eulerAngles.y, value.eulerAngles.z - (parentT == null ? 0 : parentT.worldAngle));
		}
		public Vector3 right => Turn(new Vector3(1, 0, 0), worldAngle);
		public Vector3 up => Turn(new Vector3(0, 1, 0), worldAngle);

		public void Translate(float x, float y, float z) => Translate(x, y, z, Space.Self);
		public void Translate(float x, float y, float z, Space space)
		{
			var v = new Vector3(x, y, z);
			position += space == Space.World ? v : Turn(v, worldAngle);
		}
		public void Rotate(Vector3 euler) => localRotation = Quaternion.Euler(localRotation.eulerAngles + euler);

		// This object and everything under it, depth first, in child order.
		internal IEnumerable<GameObject> Tree()
		{
			yield return gameObject;
			foreach (Transform c in children.ToArray())
				foreach (GameObject g in c.Tree()) yield return g;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2(100, 100);
	}
}
