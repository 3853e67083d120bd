// Stand-in for UnityEngine.Transform (Unity 4 API): local position, rotation and scale under a
// parent, world values worked out through the parent chain. Not Unity's code.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform parentT;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position, s = lossyScale; Quaternion r = rotation;
				if (parentT != null) parentT.children.Remove (this);
				parentT = value;
				if (value != null) value.children.Add (this);
				position = p; rotation = r;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3 (ps.x == 0 ? s.x : s.x / ps.x, ps.y == 0 ? s.y : s.y / ps.y, ps.z == 0 ? s.z : s.z / ps.z);
			}
		}
		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public int childCount { get { return children.Count (c => !c.destroyed); } }
		public Transform GetChild (int index) { return children.Where (c => !c.destroyed).ElementAt (index); }
		public Transform Find (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/'))
			{
				t = t.children.FirstOrDefault (c => !c.destroyed && c.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public IEnumerator GetEnumerator () { return children.Where (c => !c.destroyed).ToList ().GetEnumerator (); }
		internal IEnumerable<Transform> Subtree ()
		{
			yield return this;
			foreach (Transform c in children.ToList ())
				foreach (Transform d in c.Subtree ()) yield return d;
		}

		/// <summary>
		/// World scale here is the component-wise product of local scales up the parent chain, with
		/// rotation ignored; Unity derives lossyScale from the full world matrix, so the two differ
		/// when a rotated child sits under a non-uniformly scaled parent.
		/// </summary>
		public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale (parentT.lossyScale, localScale); } }
		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.TransformPoint (localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint (value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation (value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>
		/// Scaling by lossyScale and then rotating matches Unity's TransformPoint only in those
		/// same cases; Unity applies the whole local-to-world matrix.
		/// </summary>
		public Vector3 TransformPoint (Vector3 p) { return position + rotation * Vector3.Scale (lossyScale, p); }
		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse (rotation) * (p - position);
			return new Vector3 (s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}
		public Vector3 TransformDirection (Vector3 d) { return rotation * d; }

		public void Translate (Vector3 t) { Translate (t, Space.Self); }
		public void Translate (Vector3 t, Space relativeTo) { position += relativeTo == Space.World ? t : TransformDirection (t); }
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z), Space.Self); }
		public void Translate (float x, float y, float z, Space relativeTo) { Translate (new Vector3 (x, y, z), relativeTo); }
		public void Rotate (Vector3 euler) { Rotate (euler, Space.Self); }
		public void Rotate (Vector3 euler, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler (euler);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z), Space.Self); }
		public void Rotate (float x, float y, float z, Space relativeTo) { Rotate (new Vector3 (x, y, z), relativeTo); }
		public void Rotate (Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis (angle, axis); }
		public void LookAt (Transform target) { LookAt (target.position, Vector3.up); }
		public void LookAt (Vector3 point) { LookAt (point, Vector3.up); }
		public void LookAt (Vector3 point, Vector3 up) { if (point != position) rotation = Quaternion.LookRotation (point - position, up); }
	}

	public enum Space { World, Self }
}
