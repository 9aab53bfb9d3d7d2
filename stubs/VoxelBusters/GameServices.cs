// Stand-in for the VoxelBusters native-plugin kit: GameServices (sign-in, leaderboards and
// achievements). Reported scores and achievement progress are kept in a small text file next
// to the player prefs (Engine.PrefsPath + ".services"), so they survive a restart. Reports and
// loads fail, through their callbacks, unless the local player is signed in on an online device.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace VoxelBusters.NativePlugins
{
	public enum eLeaderboardTimeScope
	{
		ALL_TIME
	}

	public class Score
	{
		internal Score(string strLeaderboardGlobalID, int nRank, long lValue)
		{
			LeaderboardGlobalID = strLeaderboardGlobalID;
			Rank = nRank;
			Value = lValue;
		}

		public string LeaderboardGlobalID { get; private set; }

		public int Rank { get; private set; }

		public long Value { get; private set; }
	}

	public class Achievement
	{
		internal Achievement(string strIdentifier, double dPercentageCompleted)
		{
			Identifier = strIdentifier;
			PercentageCompleted = dPercentageCompleted;
		}

		public string Identifier { get; private set; }

		public double PercentageCompleted { get; private set; }

		public bool Completed
		{
			get { return PercentageCompleted >= 100.0; }
		}
	}

	public class LocalUser
	{
		internal LocalUser()
		{
		}

		public bool IsAuthenticated { get; private set; }

		// Signs in when the device is online.
		public void Authenticate(Action<bool, string> onCompletion)
		{
			// Sign-in here only follows the network state and shows nothing, and onCompletion runs
			// inside this call; the plugin opens the platform's sign-in flow and calls back when
			// that flow ends.
			bool bOnline = UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable;
			IsAuthenticated = bOnline;
			UnityEngine.Debug.Log(bOnline ? "GameServices: local player signed in." : "GameServices: sign-in failed, the device is offline.");
			onCompletion?.Invoke(bOnline, bOnline ? null : "The device is offline.");
		}

		public void SignOut(Action<bool, string> onCompletion)
		{
			IsAuthenticated = false;
			UnityEngine.Debug.Log("GameServices: local player signed out.");
			onCompletion?.Invoke(true, null);
		}
	}

	public class Leaderboard
	{
		private readonly GameServices m_gameServices;
		private readonly string m_strGlobalID;

		internal Leaderboard(GameServices gameServices, string strGlobalID)
		{
			m_gameServices = gameServices;
			m_strGlobalID = strGlobalID;
		}

		public int MaxResults { get; set; }

		// Calls back at once with the kept scores of this board (best first) and the local user's score;
		// on failure with no scores and a score of rank 0 that names the board.
		public void LoadPlayerCenteredScores(Action<Score[], Score, string> onCompletion)
		{
			string strError = m_gameServices.Unreachable("loading the scores of " + m_strGlobalID);
			if (strError != null)
			{
				onCompletion?.Invoke(null, new Score(m_strGlobalID, 0, 0), strError);
				return;
			}
			// The plugin's player-centered load returns the entries around the local player's
			// rank; this stub returns the best kept scores from the top, cut to MaxResults only
			// when it is above 0, and each report counts as its own entry, so one device can hold
			// many ranks.
			long[] arrValues = m_gameServices.GetScores(m_strGlobalID);
			IEnumerable<long> sorted = arrValues.OrderByDescending(lValue => lValue);
			if (MaxResults > 0)
			{
				sorted = sorted.Take(MaxResults);
			}
			Score[] arrScores = sorted.Select(lValue => new Score(m_strGlobalID, RankOf(arrValues, lValue), lValue)).ToArray();

			Score localUserScore;
			if (arrValues.Length == 0)
			{
				localUserScore = new Score(m_strGlobalID, 0, 0);
			}
			else
			{
				long lLatest = arrValues[arrValues.Length - 1];
				localUserScore = new Score(m_strGlobalID, RankOf(arrValues, lLatest), lLatest);
			}
			onCompletion?.Invoke(arrScores, localUserScore, null);
		}

		private static int RankOf(long[] arrValues, long lValue)
		{
			return 1 + arrValues.Count(lOther => lOther > lValue);
		}
	}

	public class GameServices
	{
		private readonly LocalUser m_localUser = new LocalUser();
		private string m_strLoadedPath;
		private readonly List<KeyValuePair<string, long>> m_listScores = new List<KeyValuePair<string, long>>();
		private readonly List<string> m_listAchievementIDs = new List<string>();
		private readonly Dictionary<string, double> m_dictAchievementPercents = new Dictionary<string, double>();

		internal GameServices()
		{
		}

		public LocalUser LocalUser
		{
			get { return m_localUser; }
		}

		public Leaderboard CreateLeaderboardWithGlobalID(string strGlobalID)
		{
			return new Leaderboard(this, strGlobalID);
		}

		/// <summary>
		/// Each report is added as a new entry and never replaces an earlier score, unlike a
		/// platform leaderboard, which holds one entry per player.
		/// </summary>
		public void ReportScoreWithGlobalID(string strGlobalID, long lScore, Action<bool, string> onCompletion)
		{
			string strError = Unreachable("reporting score " + lScore + " to " + strGlobalID);
			if (strError != null)
			{
				onCompletion?.Invoke(false, strError);
				return;
			}
			Load();
			m_listScores.Add(new KeyValuePair<string, long>(strGlobalID, lScore));
			Save();
			UnityEngine.Debug.Log("GameServices: reported score " + lScore + " to " + strGlobalID + ".");
			onCompletion?.Invoke(true, null);
		}

		// Progress never goes back: the highest percent reported for an achievement is kept.
		public void ReportProgressWithGlobalID(string strGlobalID, double dPercent, Action<bool, string> onCompletion)
		{
			string strError = Unreachable("reporting progress for " + strGlobalID);
			if (strError != null)
			{
				onCompletion?.Invoke(false, strError);
				return;
			}
			Load();
			double dKept;
			if (!m_dictAchievementPercents.TryGetValue(strGlobalID, out dKept))
			{
				m_listAchievementIDs.Add(strGlobalID);
				m_dictAchievementPercents[strGlobalID] = dPercent;
			}
			else if (dPercent > dKept)
			{
				m_dictAchievementPercents[strGlobalID] = dPercent;
			}
			Save();
			UnityEngine.Debug.Log("GameServices: reported progress " + FormatPercent(dPercent) + "% for " + strGlobalID + ".");
			onCompletion?.Invoke(true, null);
		}

		public void LoadAchievements(Action<Achievement[], string> onCompletion)
		{
			string strError = Unreachable("loading the achievements");
			if (strError != null)
			{
				onCompletion?.Invoke(null, strError);
				return;
			}
			Load();
			Achievement[] arrAchievements = m_listAchievementIDs.Select(strID => new Achievement(strID, m_dictAchievementPercents[strID])).ToArray();
			onCompletion?.Invoke(arrAchievements, null);
		}

		/// <summary>
		/// Prints the configured and kept achievements to the log in place of the platform's
		/// achievements screen; Unreachable is not called, so this works without sign-in or
		/// network.
		/// </summary>
		public void ShowAchievementsUI(Action<string> onCompletion)
		{
			Load();
			UnityEngine.Debug.Log("GameServices: achievements");
			foreach (string strID in AllIDs(NPSettings.GameServicesSettings.AchievementIDCollection, m_listAchievementIDs))
			{
				double dPercent;
				m_dictAchievementPercents.TryGetValue(strID, out dPercent);
				UnityEngine.Debug.Log("  " + strID + ": " + FormatPercent(dPercent) + "%" + (dPercent >= 100.0 ? " (completed)" : ""));
			}
			onCompletion?.Invoke(null);
		}

		// An empty id shows every board.
		public void ShowLeaderboardUIWithGlobalID(string strGlobalID, eLeaderboardTimeScope eTimeScope, Action<string> onCompletion)
		{
			// Logs the scores in place of the platform's leaderboard screen; the time scope is
			// only printed, and sign-in and network are not checked.
			Load();
			UnityEngine.Debug.Log("GameServices: leaderboards (" + eTimeScope + ")");
			IEnumerable<string> boardIDs = string.IsNullOrEmpty(strGlobalID)
				? AllIDs(NPSettings.GameServicesSettings.LeaderboardIDCollection, m_listScores.Select(pair => pair.Key))
				: new string[] { strGlobalID };
			foreach (string strID in boardIDs)
			{
				long[] arrValues = GetScores(strID).OrderByDescending(lValue => lValue).ToArray();
				UnityEngine.Debug.Log("  " + strID + ": " + (arrValues.Length == 0 ? "(no scores)" : string.Join(", ", arrValues)));
			}
			onCompletion?.Invoke(null);
		}

		// Null when the service can be reached; else prints why the action failed and returns it.
		internal string Unreachable(string strAction)
		{
			string strError = null;
			if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
			{
				strError = "The device is offline.";
			}
			else if (!m_localUser.IsAuthenticated)
			{
				strError = "The local player is not signed in.";
			}
			if (strError != null)
			{
				UnityEngine.Debug.Log("GameServices: " + strAction + " failed. " + strError);
			}
			return strError;
		}

		// Kept scores of one board, in the order they were reported.
		internal long[] GetScores(string strGlobalID)
		{
			Load();
			return m_listScores.Where(pair => pair.Key == strGlobalID).Select(pair => pair.Value).ToArray();
		}

		private static IEnumerable<string> AllIDs(IDContainer[] arrConfigured, IEnumerable<string> kept)
		{
			return arrConfigured.Select(container => container.GetGlobalID()).Concat(kept).Distinct();
		}

		private static string FormatPercent(double dPercent)
		{
			return dPercent.ToString("0.##", CultureInfo.InvariantCulture);
		}

		private static string FilePath
		{
			get { return UnityEngine.Engine.PrefsPath + ".services"; }
		}

		// Reads the file on first use (and again if the prefs path of the run changed).
		private void Load()
		{
			string strPath = FilePath;
			if (strPath == m_strLoadedPath)
			{
				return;
			}
			m_strLoadedPath = strPath;
			m_listScores.Clear();
			m_listAchievementIDs.Clear();
			m_dictAchievementPercents.Clear();
			if (!File.Exists(strPath))
			{
				return;
			}
			foreach (string strLine in File.ReadAllLines(strPath))
			{
				string[] arrParts = strLine.Split('\t');
				if (arrParts.Length != 3)
				{
					continue;
				}
				long lValue;
				double dPercent;
				if (arrParts[0] == "score" && long.TryParse(arrParts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
				{
					m_listScores.Add(new KeyValuePair<string, long>(arrParts[1], lValue));
				}
				else if (arrParts[0] == "achievement" && double.TryParse(arrParts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out dPercent)
					&& !m_dictAchievementPercents.ContainsKey(arrParts[1]))
				{
					m_listAchievementIDs.Add(arrParts[1]);
					m_dictAchievementPercents[arrParts[1]] = dPercent;
				}
			}
		}

		private void Save()
		{
			List<string> listLines = new List<string>();
			foreach (KeyValuePair<string, long> pair in m_listScores)
			{
				listLines.Add("score\t" + pair.Key + "\t" + pair.Value.ToString(CultureInfo.InvariantCulture));
			}
			foreach (string strID in m_listAchievementIDs)
			{
				listLines.Add("achievement\t" + strID + "\t" + m_dictAchievementPercents[strID].ToString("R", CultureInfo.InvariantCulture));
			}
			try
			{
				File.WriteAllLines(m_strLoadedPath, listLines);
			}
			catch (IOException e)
			{
				UnityEngine.Debug.Log("GameServices: could not save " + m_strLoadedPath + ": " + e.Message);
			}
			catch (UnauthorizedAccessException e)
			{
				UnityEngine.Debug.Log("GameServices: could not save " + m_strLoadedPath + ": " + e.Message);
			}
		}
	}
}
