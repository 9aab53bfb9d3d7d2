// Stand-in for the Unity engine: GameObject, with Unity's rules for inactive objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> m_listComponent = new List<Component>();
		internal bool m_bActiveSelf = true;
		internal bool m_bInScene;
		string m_strTag = "Untagged";
		Transform m_transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_listComponent.Add(m_transform);
			Engine.Register(this);
		}

		public Transform transform
		{
			get { return m_transform; }
		}

		public string tag
		{
			get { return m_strTag; }
			set { Engine.Retag(this, m_strTag, value); m_strTag = value; }
		}

		public bool activeSelf
		{
			get { return m_bActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get { return m_bActiveSelf && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Activating gives Awake to behaviours that never had it; deactivating stops the
		/// coroutines of every behaviour below.
		/// </summary>
		public void SetActive(bool value)
		{
			if(m_bActiveSelf == value)
			{
				return;
			}
			m_bActiveSelf = value;
			if(value)
			{
				Engine.AwakeTree(this);
			}
			else
			{
				Engine.StopTreeCoroutines(this);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			Engine.Attach(this, component);
			if(activeInHierarchy)
			{
				Engine.Awake(component);
			}
			return component;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> list = new List<T>();
			foreach(Component component in m_listComponent)
			{
				if(component is T)
				{
					list.Add(component as T);
				}
			}
			return list.ToArray();
		}

		public T GetComponent<T>() where T : class
		{
			foreach(Component component in m_listComponent)
			{
				T result = component as T;
				if(result != null)
				{
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Only components on active objects are found, this object first, then depth first.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			return GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive) where T : class
		{
			if(!includeInactive && !activeInHierarchy)
			{
				return null;
			}
			T result = GetComponent<T>();
			if(result != null)
			{
				return result;
			}
			for(int i = 0; i < m_transform.childCount; i++)
			{
				result = m_transform.GetChild(i).gameObject.GetComponentInChildren<T>(includeInactive);
				if(result != null)
				{
					return result;
				}
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> list = new List<T>();
			CollectInChildren(list);
			return list.ToArray();
		}

		void CollectInChildren<T>(List<T> list) where T : class
		{
			if(!activeInHierarchy)
			{
				return;
			}
			foreach(Component component in m_listComponent)
			{
				T result = component as T;
				if(result != null)
				{
					list.Add(result);
				}
			}
			for(int i = 0; i < m_transform.childCount; i++)
			{
				m_transform.GetChild(i).gameObject.CollectInChildren(list);
			}
		}

		/// <summary>
		/// Only components on active objects are found, this object first, then up the parents.
		/// </summary>
		public T GetComponentInParent<T>() where T : class
		{
			for(Transform t = m_transform; t != null && activeInHierarchy; t = t.parent)
			{
				T result = t.gameObject.GetComponent<T>();
				if(result != null)
				{
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// An active object of the scene with that tag, or null.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.FindWithTag(tag);
		}

		/// <summary>
		/// Calls the method of that name on every script of this object, with the value when the
		/// method takes one; an inactive object gets no message.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if(!activeInHierarchy)
			{
				return;
			}
			foreach(Component component in m_listComponent.ToArray())
			{
				if(component is MonoBehaviour)
				{
					Engine.Call(component, methodName, value);
				}
			}
		}
	}
}
