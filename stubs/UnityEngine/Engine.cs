// Stand-in for the Unity engine: the player loop. It keeps the scene's objects, gives scripts
// Awake, Start and Update, runs coroutines, sends trigger events and loads scenes. The start
// (host/) calls the public members: it registers scenes and assets, delivers input and runs
// frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameSeconds = 1f / 60f;

		const int MODE_RUNTIME = 0;
		const int MODE_LOADING = 1;
		const int MODE_ASSET = 2;

		static int m_nMode = MODE_RUNTIME;
		static long m_lFrame;
		static bool m_bInFrame;
		static bool m_bInEndOfFrame;
		internal static bool m_bQuit;
		internal static string m_strNextScene;

		static Dictionary<string, Action> m_dicScene = new Dictionary<string, Action>();
		static List<GameObject> m_listObject = new List<GameObject>();
		static List<MonoBehaviour> m_listBehaviour = new List<MonoBehaviour>();
		static List<Collider> m_listCollider = new List<Collider>();
		static Dictionary<string, List<GameObject>> m_dicTag = new Dictionary<string, List<GameObject>>();
		static List<Coroutine> m_listCoroutine = new List<Coroutine>();
		static List<Object> m_listDestroy = new List<Object>();
		static HashSet<long> m_setOverlap = new HashSet<long>();
		static Dictionary<Collider, int> m_dicColliderId = new Dictionary<Collider, int>();

		static Dictionary<Type, List<FieldInfo>> m_dicField = new Dictionary<Type, List<FieldInfo>>();
		static Dictionary<Type, Dictionary<string, MethodInfo>> m_dicMethod = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		/// <summary>
		/// GAME_PREFS names the player-prefs file, playerprefs.txt in the working folder when
		/// unset.
		/// </summary>
		public static string PrefsPath
		{
			get { return Environment.GetEnvironmentVariable("GAME_PREFS") ?? "playerprefs.txt"; }
		}

		public static bool IsQuitting
		{
			get { return m_bQuit; }
		}

		public static IList<GameObject> SceneObjects
		{
			get { return m_listObject.AsReadOnly(); }
		}

		public static void RegisterScene(string strName, Action build)
		{
			m_dicScene[strName] = build;
		}

		/// <summary>
		/// Objects made inside build are assets: outside the scene, with no lifecycle.
		/// </summary>
		public static void BuildAssets(Action build)
		{
			m_nMode = MODE_ASSET;
			try
			{
				build();
			}
			finally
			{
				m_nMode = MODE_RUNTIME;
			}
		}

		public static void RegisterResource(string strPath, Object asset)
		{
			Resources.m_dicAsset[strPath] = asset;
		}

		/// <summary>
		/// Replaces the scene with the registered one; its active objects get Awake once all are
		/// built.
		/// </summary>
		public static void LoadScene(string strName)
		{
			// The old objects are only marked destroyed; Unity sends OnDestroy to the scripts of a
			// scene it unloads.
			foreach(GameObject go in m_listObject)
			{
				go.m_bDestroyed = true;
				foreach(Component component in go.m_listComponent)
				{
					component.m_bDestroyed = true;
				}
			}
			m_listObject.Clear();
			m_listBehaviour.Clear();
			m_listCollider.Clear();
			m_dicTag.Clear();
			m_listCoroutine.Clear();
			m_setOverlap.Clear();
			m_nMode = MODE_LOADING;
			try
			{
				m_dicScene[strName]();
			}
			finally
			{
				m_nMode = MODE_RUNTIME;
			}
			foreach(MonoBehaviour behaviour in m_listBehaviour.ToArray())
			{
				if(behaviour.gameObject.activeInHierarchy)
				{
					Awake(behaviour);
				}
			}
		}

		public static void DeliverMouseUp()
		{
			Input.m_bMouseUp = true;
		}

		public static void DeliverEscape()
		{
			Input.m_bEscape = true;
		}

		public static void Wait(double dSeconds)
		{
			long lFrames = (long)Math.Round(dSeconds / FrameSeconds);
			for(long i = 0; i < lFrames && !m_bQuit; i++)
			{
				Frame();
			}
		}

		/// <summary>
		/// One frame: Start where due, Update, coroutines, triggers, end-of-frame coroutines,
		/// destroys, a pending scene load, and the prefs saved.
		/// </summary>
		public static void Frame()
		{
			m_lFrame++;
			m_bInFrame = true;
			Time.m_dTime += Time.deltaTime;
			RunPendingStarts();
			// Only Update runs here, with no FixedUpdate or LateUpdate. Triggers come after Update
			// and the coroutines, while Unity sends OnTriggerEnter in its physics step before
			// Update.
			foreach(MonoBehaviour behaviour in m_listBehaviour.ToArray())
			{
				if(behaviour.m_bStarted && !behaviour.m_bDestroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy && HasMethod(behaviour, "Update"))
				{
					Call(behaviour, "Update", null);
				}
			}
			ResumeCoroutines(false);
			SendTriggers();
			m_bInEndOfFrame = true;
			ResumeCoroutines(true);
			m_bInEndOfFrame = false;
			foreach(Object obj in m_listDestroy.ToArray())
			{
				DestroyNow(obj);
			}
			m_listDestroy.Clear();
			Input.m_bMouseUp = false;
			Input.m_bEscape = false;
			m_bInFrame = false;
			if(m_strNextScene != null)
			{
				string strScene = m_strNextScene;
				m_strNextScene = null;
				LoadScene(strScene);
			}
			// Prefs are written every frame, while Unity writes them only on PlayerPrefs.Save or
			// when the application quits.
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Start for every active, enabled behaviour that has not had it, as a frame does first.
		/// </summary>
		public static void RunPendingStarts()
		{
			bool bStarted = true;
			while(bStarted)
			{
				bStarted = false;
				foreach(MonoBehaviour behaviour in m_listBehaviour.ToArray())
				{
					if(!behaviour.m_bStarted && behaviour.m_bAwoken && !behaviour.m_bDestroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
					{
						behaviour.m_bStarted = true;
						bStarted = true;
						IEnumerator routine = Call(behaviour, "Start", null) as IEnumerator;
						if(routine != null)
						{
							StartCoroutine(behaviour, routine, "Start");
						}
					}
				}
			}
		}

		internal static void Register(GameObject go)
		{
			go.m_bInScene = m_nMode != MODE_ASSET;
			if(go.m_bInScene)
			{
				m_listObject.Add(go);
			}
		}

		internal static void Attach(GameObject go, Component component)
		{
			component.m_gameObject = go;
			go.m_listComponent.Add(component);
			if(!go.m_bInScene)
			{
				return;
			}
			if(component is MonoBehaviour)
			{
				m_listBehaviour.Add((MonoBehaviour)component);
			}
			if(component is Collider)
			{
				m_listCollider.Add((Collider)component);
				m_dicColliderId[(Collider)component] = m_dicColliderId.Count;
			}
		}

		internal static void Retag(GameObject go, string strOld, string strNew)
		{
			if(!go.m_bInScene)
			{
				return;
			}
			List<GameObject> list;
			if(m_dicTag.TryGetValue(strOld, out list))
			{
				list.Remove(go);
			}
			if(strNew == "Untagged")
			{
				return;
			}
			if(!m_dicTag.TryGetValue(strNew, out list))
			{
				list = new List<GameObject>();
				m_dicTag[strNew] = list;
			}
			list.Add(go);
		}

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		internal static GameObject FindWithTag(string strTag)
		{
			List<GameObject> list;
			if(m_dicTag.TryGetValue(strTag, out list))
			{
				foreach(GameObject go in list)
				{
					if(!go.m_bDestroyed && go.activeInHierarchy)
					{
						return go;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// No OnEnable follows Awake here, while Unity sends it right after Awake to an enabled
		/// script.
		/// </summary>
		internal static void Awake(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if(behaviour == null || behaviour.m_bAwoken || m_nMode != MODE_RUNTIME || !behaviour.gameObject.m_bInScene)
			{
				return;
			}
			behaviour.m_bAwoken = true;
			Call(behaviour, "Awake", null);
		}

		internal static void AwakeTree(GameObject go)
		{
			if(!go.activeInHierarchy)
			{
				return;
			}
			foreach(Component component in go.m_listComponent.ToArray())
			{
				Awake(component);
			}
			for(int i = 0; i < go.transform.childCount; i++)
			{
				AwakeTree(go.transform.GetChild(i).gameObject);
			}
		}

		/// <summary>
		/// Copies the tree below src without lifecycle; the copied fields are filled in after.
		/// </summary>
		internal static GameObject Copy(GameObject src, Dictionary<Object, Object> dicCopy)
		{
			GameObject go = new GameObject(src.name);
			dicCopy[src] = go;
			dicCopy[src.transform] = go.transform;
			go.m_bActiveSelf = src.m_bActiveSelf;
			go.tag = src.tag;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach(Component component in src.m_listComponent)
			{
				if(component is Transform)
				{
					continue;
				}
				Component copy = (Component)Activator.CreateInstance(component.GetType());
				Attach(go, copy);
				dicCopy[component] = copy;
			}
			for(int i = 0; i < src.transform.childCount; i++)
			{
				Transform child = src.transform.GetChild(i);
				GameObject goChild = Copy(child.gameObject, dicCopy);
				Vector3 vecPosition = goChild.transform.localPosition;
				Quaternion qRotation = goChild.transform.localRotation;
				goChild.transform.parent = go.transform;
				goChild.transform.localPosition = vecPosition;
				goChild.transform.localRotation = qRotation;
			}
			return go;
		}

		/// <summary>
		/// Public fields and [SerializeField] ones of the types Unity serializes, delegates left
		/// out.
		/// </summary>
		internal static List<FieldInfo> GetSerializedFields(Type type)
		{
			List<FieldInfo> list;
			if(m_dicField.TryGetValue(type, out list))
			{
				return list;
			}
			list = new List<FieldInfo>();
			for(Type t = type; t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach(FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool bSerialized = (field.IsPublic && !field.IsInitOnly && !field.IsDefined(typeof(NonSerializedAttribute), false)) || field.IsDefined(typeof(SerializeField), false);
					if(bSerialized && IsSerializable(field.FieldType))
					{
						list.Add(field);
					}
				}
			}
			m_dicField[type] = list;
			return list;
		}

		/// <summary>
		/// Unlike Unity, List&lt;T&gt; fields and fields of [Serializable] plain classes fail this
		/// test, while every struct passes, even a custom one without [Serializable] that Unity
		/// would skip.
		/// </summary>
		static bool IsSerializable(Type type)
		{
			if(type.IsArray)
			{
				return IsSerializable(type.GetElementType());
			}
			return type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type);
		}

		internal static void DestroyLater(Object obj)
		{
			if(obj != null && !m_listDestroy.Contains(obj))
			{
				m_listDestroy.Add(obj);
			}
		}

		static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if(go == null)
			{
				Component component = obj as Component;
				if(component != null && !component.m_bDestroyed)
				{
					component.m_bDestroyed = true;
					component.gameObject.m_listComponent.Remove(component);
					Forget(component);
				}
				return;
			}
			if(go.m_bDestroyed)
			{
				return;
			}
			if(go.transform.parent != null)
			{
				go.transform.parent = null;
			}
			DestroyTree(go);
		}

		/// <summary>
		/// Destroying sends no OnDisable or OnDestroy to the scripts, unlike Unity; the objects are
		/// only marked destroyed and dropped from the engine's lists.
		/// </summary>
		static void DestroyTree(GameObject go)
		{
			while(go.transform.childCount > 0)
			{
				GameObject goChild = go.transform.GetChild(0).gameObject;
				goChild.transform.parent = null;
				DestroyTree(goChild);
			}
			StopTreeCoroutines(go);
			go.m_bDestroyed = true;
			m_listObject.Remove(go);
			List<GameObject> list;
			if(m_dicTag.TryGetValue(go.tag, out list))
			{
				list.Remove(go);
			}
			foreach(Component component in go.m_listComponent)
			{
				component.m_bDestroyed = true;
				Forget(component);
			}
		}

		static void Forget(Component component)
		{
			if(component is MonoBehaviour)
			{
				m_listBehaviour.Remove((MonoBehaviour)component);
			}
			if(component is Collider)
			{
				m_listCollider.Remove((Collider)component);
			}
		}

		/// <summary>
		/// Calls the script's method of that name, private ones included, with the value when it
		/// takes one. An exception is printed the way Unity's console shows it.
		/// </summary>
		internal static object Call(Component component, string strMethod, object value)
		{
			MethodInfo method = FindMethod(component.GetType(), strMethod);
			if(method == null)
			{
				return null;
			}
			try
			{
				object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
				return method.Invoke(component, args);
			}
			catch(TargetInvocationException ex)
			{
				PrintException(ex.InnerException);
				return null;
			}
		}

		static bool HasMethod(Component component, string strMethod)
		{
			return FindMethod(component.GetType(), strMethod) != null;
		}

		static MethodInfo FindMethod(Type type, string strMethod)
		{
			Dictionary<string, MethodInfo> dic;
			if(!m_dicMethod.TryGetValue(type, out dic))
			{
				dic = new Dictionary<string, MethodInfo>();
				m_dicMethod[type] = dic;
			}
			MethodInfo method;
			if(dic.TryGetValue(strMethod, out method))
			{
				return method;
			}
			for(Type t = type; t != null && method == null; t = t.BaseType)
			{
				foreach(MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if(m.Name == strMethod && m.GetParameters().Length <= 1)
					{
						method = m;
						break;
					}
				}
			}
			dic[strMethod] = method;
			return method;
		}

		static void PrintException(Exception ex)
		{
			Console.WriteLine(ex.GetType().Name + ": " + ex.Message);
			string[] arrLine = (ex.StackTrace ?? string.Empty).Split('\n');
			for(int i = 0; i < arrLine.Length && i < 4; i++)
			{
				if(arrLine[i].Contains("System.Reflection"))
				{
					break;
				}
				Console.WriteLine(arrLine[i].TrimEnd());
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string strMethod)
		{
			if(routine == null)
			{
				Debug.Log("Coroutine '" + strMethod + "' couldn't be started!");
				return null;
			}
			if(!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine();
			coroutine.m_owner = owner;
			coroutine.m_routine = routine;
			coroutine.m_strMethodName = strMethod;
			m_listCoroutine.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string strMethod)
		{
			foreach(Coroutine coroutine in m_listCoroutine)
			{
				if(coroutine.m_owner == owner && coroutine.m_strMethodName == strMethod)
				{
					coroutine.m_bDone = true;
				}
			}
		}

		internal static void StopTreeCoroutines(GameObject go)
		{
			foreach(Coroutine coroutine in m_listCoroutine)
			{
				for(Transform t = coroutine.m_owner.transform; t != null; t = t.parent)
				{
					if(t == go.transform)
					{
						coroutine.m_bDone = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Runs the routine to its next yield and notes what it waits for.
		/// </summary>
		static void Step(Coroutine coroutine)
		{
			try
			{
				if(!coroutine.m_routine.MoveNext())
				{
					coroutine.m_bDone = true;
					return;
				}
			}
			catch(Exception ex)
			{
				PrintException(ex);
				coroutine.m_bDone = true;
				return;
			}
			object current = coroutine.m_routine.Current;
			WaitForSeconds wait = current as WaitForSeconds;
			if(wait != null && wait.m_fSeconds > 0f)
			{
				coroutine.m_nWait = 1;
				coroutine.m_dTime = Time.m_dTime + wait.m_fSeconds;
			}
			else if(current is WaitForEndOfFrame)
			{
				coroutine.m_nWait = 2;
				coroutine.m_lFrame = m_bInFrame && !m_bInEndOfFrame ? m_lFrame : m_lFrame + 1;
			}
			else
			{
				// Anything else resumes next frame, a yielded Coroutine or IEnumerator included,
				// while Unity waits for a yielded Coroutine or IEnumerator to finish.
				coroutine.m_nWait = 0;
				coroutine.m_lFrame = m_lFrame + 1;
			}
		}

		static void ResumeCoroutines(bool bEndOfFrame)
		{
			foreach(Coroutine coroutine in m_listCoroutine.ToArray())
			{
				if(coroutine.m_bDone)
				{
					continue;
				}
				bool bDue;
				if(bEndOfFrame)
				{
					bDue = coroutine.m_nWait == 2 && coroutine.m_lFrame <= m_lFrame;
				}
				else
				{
					bDue = (coroutine.m_nWait == 0 && coroutine.m_lFrame <= m_lFrame)
						|| (coroutine.m_nWait == 1 && Time.m_dTime + 1E-06 >= coroutine.m_dTime);
				}
				if(bDue)
				{
					Step(coroutine);
				}
			}
			m_listCoroutine.RemoveAll(c => c.m_bDone);
		}

		/// <summary>
		/// OnTriggerEnter to the scripts on both objects of every pair of active colliders that
		/// starts to overlap.
		/// </summary>
		static void SendTriggers()
		{
			// Unlike Unity, this needs no Rigidbody and no trigger flag. Each box is axis-aligned
			// at its object's world position, its size is not scaled by the transform, and
			// OnTriggerStay and OnTriggerExit are never sent.
			List<Collider> listActive = new List<Collider>();
			List<Vector3> listPosition = new List<Vector3>();
			foreach(Collider collider in m_listCollider)
			{
				if(collider.gameObject.activeInHierarchy)
				{
					listActive.Add(collider);
					listPosition.Add(collider.transform.position);
				}
			}
			HashSet<long> setOverlap = new HashSet<long>();
			List<Collider> listEnter = new List<Collider>();
			for(int i = 0; i < listActive.Count; i++)
			{
				for(int j = i + 1; j < listActive.Count; j++)
				{
					Vector3 vecA = listPosition[i];
					Vector3 vecB = listPosition[j];
					Vector3 vecSize = (listActive[i].size + listActive[j].size) * 0.5f;
					if(Math.Abs(vecA.x - vecB.x) < vecSize.x && Math.Abs(vecA.y - vecB.y) < vecSize.y && Math.Abs(vecA.z - vecB.z) < vecSize.z)
					{
						int nA = m_dicColliderId[listActive[i]];
						int nB = m_dicColliderId[listActive[j]];
						long lKey = ((long)Math.Min(nA, nB) << 32) | (uint)Math.Max(nA, nB);
						setOverlap.Add(lKey);
						if(!m_setOverlap.Contains(lKey))
						{
							listEnter.Add(listActive[i]);
							listEnter.Add(listActive[j]);
						}
					}
				}
			}
			m_setOverlap = setOverlap;
			for(int i = 0; i < listEnter.Count; i += 2)
			{
				SendTrigger(listEnter[i], listEnter[i + 1]);
				SendTrigger(listEnter[i + 1], listEnter[i]);
			}
		}

		static void SendTrigger(Collider collider, Collider other)
		{
			if(collider.m_bDestroyed || !collider.gameObject.activeInHierarchy)
			{
				return;
			}
			foreach(Component component in collider.gameObject.m_listComponent.ToArray())
			{
				if(component is MonoBehaviour)
				{
					Call(component, "OnTriggerEnter", other);
				}
			}
		}
	}
}
