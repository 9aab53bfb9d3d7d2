// Stand-in for the Unity engine: the base of every engine object, with Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_bDestroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// A destroyed object tests false, as in Unity.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.m_bDestroyed;
		}

		/// <summary>
		/// Copies the GameObject tree with its components and their serialized fields; references
		/// inside the copied tree point at the copies. Active copies get Awake at once.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject goOriginal = original as GameObject;
			if(goOriginal == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			Dictionary<Object, Object> dicCopy = new Dictionary<Object, Object>();
			GameObject goCopy = Engine.Copy(goOriginal, dicCopy);
			goCopy.name = goOriginal.name + "(Clone)";
			foreach(KeyValuePair<Object, Object> pair in dicCopy)
			{
				if(pair.Key is Component && !(pair.Key is Transform))
				{
					CopyFields(pair.Key, pair.Value, dicCopy);
				}
			}
			goCopy.transform.localPosition = position;
			goCopy.transform.localRotation = rotation;
			Engine.AwakeTree(goCopy);
			return goCopy;
		}

		/// <summary>
		/// Removed at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.DestroyLater(obj);
		}

		static void CopyFields(Object source, Object copy, Dictionary<Object, Object> dicCopy)
		{
			foreach(FieldInfo field in Engine.GetSerializedFields(source.GetType()))
			{
				field.SetValue(copy, CopyValue(field.GetValue(source), dicCopy));
			}
		}

		static object CopyValue(object value, Dictionary<Object, Object> dicCopy)
		{
			Object obj = value as Object;
			if(obj != null)
			{
				Object objCopy;
				return dicCopy.TryGetValue(obj, out objCopy) ? objCopy : obj;
			}
			Array arr = value as Array;
			if(arr != null)
			{
				Array arrCopy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for(int i = 0; i < arr.Length; i++)
				{
					arrCopy.SetValue(CopyValue(arr.GetValue(i), dicCopy), i);
				}
				return arrCopy;
			}
			return value;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
