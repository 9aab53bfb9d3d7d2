// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour with coroutines.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject
		{
			get { return m_gameObject; }
		}

		public Transform transform
		{
			get { return m_gameObject.transform; }
		}

		/// <summary>
		/// Tag is read-only here, while Unity's Component.tag can also be set.
		/// </summary>
		public string tag
		{
			get { return m_gameObject.tag; }
		}

		public override string name
		{
			get { return m_gameObject.name; }
			set { m_gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return m_gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return m_gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : class
		{
			return m_gameObject.GetComponentsInChildren<T>();
		}

		public T GetComponentInParent<T>() where T : class
		{
			return m_gameObject.GetComponentInParent<T>();
		}
	}

	public class Behaviour : Component
	{
		[SerializeField]
		bool m_bEnabled = true;

		public bool enabled
		{
			get { return m_bEnabled; }
			// Setting this only stores the flag; Unity also sends OnEnable or OnDisable to the
			// script, and nothing here does.
			set { m_bEnabled = value; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_bAwoken;
		internal bool m_bStarted;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine, null);
		}

		/// <summary>
		/// Starts this script's method of that name, private ones included.
		/// </summary>
		public Coroutine StartCoroutine(string methodName)
		{
			IEnumerator routine = (IEnumerator)Engine.Call(this, methodName, null);
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutines(this, methodName);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal string m_strMethodName;
		internal bool m_bDone;
		// What the routine waits for: 0 the frame m_lFrame, 1 m_dTime of scaled time, 2 the end
		// of the frame m_lFrame.
		internal int m_nWait;
		internal long m_lFrame;
		internal double m_dTime;
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_fSeconds;

		public WaitForSeconds(float seconds)
		{
			m_fSeconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
