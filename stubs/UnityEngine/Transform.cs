// Stand-in for the Unity engine: Transform, with world values through the parents.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform m_parent;
		List<Transform> m_listChild = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Setting the parent keeps the world position and rotation, as in Unity.
		/// </summary>
		public Transform parent
		{
			get { return m_parent; }
			set
			{
				Vector3 vecPosition = position;
				Quaternion qRotation = rotation;
				if(m_parent != null)
				{
					m_parent.m_listChild.Remove(this);
				}
				m_parent = value;
				if(m_parent != null)
				{
					m_parent.m_listChild.Add(this);
				}
				position = vecPosition;
				localRotation = m_parent == null ? qRotation : Quaternion.Inverse(m_parent.rotation) * qRotation;
			}
		}

		public int childCount
		{
			get { return m_listChild.Count; }
		}

		public Transform GetChild(int index)
		{
			return m_listChild[index];
		}

		public Vector3 lossyScale
		{
			get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
		}

		public Quaternion rotation
		{
			get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
		}

		public Vector3 position
		{
			get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
			set
			{
				if(m_parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 vecLocal = Quaternion.Inverse(m_parent.rotation) * (value - m_parent.position);
				Vector3 vecScale = m_parent.lossyScale;
				localPosition = new Vector3(vecLocal.x / vecScale.x, vecLocal.y / vecScale.y, vecLocal.z / vecScale.z);
			}
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * Vector3.Scale(lossyScale, point);
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		/// <summary>
		/// The direct child of that name, or null.
		/// </summary>
		public Transform FindChild(string name)
		{
			foreach(Transform child in m_listChild)
			{
				if(child.gameObject.name == name)
				{
					return child;
				}
			}
			return null;
		}
	}
}
