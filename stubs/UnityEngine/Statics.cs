// Stand-in for the Unity engine: time, input, application, screen, log, random, player prefs,
// resources and scene loading.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double m_dTime;
		static float m_fTimeScale = 1f;

		/// <summary>
		/// The fixed frame of 1/60 s, scaled.
		/// </summary>
		public static float deltaTime
		{
			get { return Engine.FrameSeconds * m_fTimeScale; }
		}

		public static float timeScale
		{
			get { return m_fTimeScale; }
			set { m_fTimeScale = value; }
		}
	}

	public enum KeyCode { Escape = 27 }

	/// <summary>
	/// True during the one frame the start delivers that input.
	/// </summary>
	public static class Input
	{
		internal static bool m_bMouseUp;
		internal static bool m_bEscape;

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && m_bMouseUp;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && m_bEscape;
		}
	}

	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public enum SystemLanguage { English = 10, Korean = 23, Unknown = 43 }

	public static class Application
	{
		public static int targetFrameRate { get; set; }

		/// <summary>
		/// GAME_LANGUAGE names the device language, English when unset.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage language;
				string strLanguage = Environment.GetEnvironmentVariable("GAME_LANGUAGE");
				if(string.IsNullOrEmpty(strLanguage))
				{
					return SystemLanguage.English;
				}
				return Enum.TryParse(strLanguage, true, out language) ? language : SystemLanguage.Unknown;
			}
		}

		/// <summary>
		/// GAME_OFFLINE=1 takes the device off the network.
		/// </summary>
		public static NetworkReachability internetReachability
		{
			get { return Environment.GetEnvironmentVariable("GAME_OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			Engine.m_bQuit = true;
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 640; }
		}

		public static int height
		{
			get { return 1136; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random m_random = new System.Random();

		/// <summary>
		/// The upper bound is excluded; an empty range gives min.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max > min ? m_random.Next(min, max) : min;
		}

		/// <summary>
		/// Either order of the bounds.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)m_random.NextDouble() * (max - min);
		}
	}

	/// <summary>
	/// Kept in the plain text file Engine.PrefsPath, one "key=value" a line, so progress survives
	/// a restart.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> m_dicValue;
		static bool m_bDirty;

		static Dictionary<string, string> Values
		{
			get
			{
				if(m_dicValue == null)
				{
					m_dicValue = new Dictionary<string, string>();
					if(File.Exists(Engine.PrefsPath))
					{
						foreach(string strLine in File.ReadAllLines(Engine.PrefsPath))
						{
							int nEqual = strLine.IndexOf('=');
							if(nEqual > 0)
							{
								m_dicValue[strLine.Substring(0, nEqual)] = strLine.Substring(nEqual + 1);
							}
						}
					}
				}
				return m_dicValue;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int nValue;
			string strValue;
			return Values.TryGetValue(key, out strValue) && int.TryParse(strValue, out nValue) ? nValue : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue)
		{
			string strValue;
			return Values.TryGetValue(key, out strValue) ? strValue : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			m_bDirty = true;
		}

		public static void DeleteAll()
		{
			Values.Clear();
			m_bDirty = true;
		}

		public static void Save()
		{
			if(!m_bDirty)
			{
				return;
			}
			m_bDirty = false;
			List<string> listLine = new List<string>();
			foreach(KeyValuePair<string, string> pair in Values)
			{
				listLine.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(Engine.PrefsPath, listLine);
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> m_dicAsset = new Dictionary<string, Object>();

		/// <summary>
		/// What the start registered under that path, or null.
		/// </summary>
		public static Object Load(string path)
		{
			Object asset;
			return m_dicAsset.TryGetValue(path, out asset) ? asset : null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The current scene is replaced at the end of the frame.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			Engine.m_strNextScene = sceneName;
		}
	}
}

namespace UnityEngine.UI
{
	// CAdsManager names this namespace and uses nothing in it.
	internal static class Placeholder
	{
	}
}
