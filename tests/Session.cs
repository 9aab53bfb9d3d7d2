using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// The built start run as a process of its own, with its own prefs file, fed commands.
/// </summary>
public sealed class Session : IDisposable
{
	public readonly string PrefsPath = Path.GetTempFileName();

	/// <summary>
	/// Today's character is fixed to one no test plays, so a run's start score never gets the
	/// day's bonus by chance; arrPref may override it.
	/// </summary>
	public Session(params string[] arrPref)
	{
		File.WriteAllLines(PrefsPath, new string[] { "DayOfYear=" + DateTime.UtcNow.DayOfYear, "DayCharacter=9" }.Concat(arrPref));
	}

	/// <summary>
	/// Runs the start over these command lines; arrEnv holds settings such as "GAME_OFFLINE=1".
	/// </summary>
	public string Run(string strCommands, params string[] arrEnv)
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\"");
		info.RedirectStandardInput = true;
		info.RedirectStandardOutput = true;
		info.UseShellExecute = false;
		foreach(string strName in new string[] { "GAME_OFFLINE", "GAME_LANGUAGE", "GAME_NO_SHARING" })
		{
			info.Environment.Remove(strName);
		}
		info.Environment["GAME_PREFS"] = PrefsPath;
		foreach(string strEnv in arrEnv)
		{
			info.Environment[strEnv.Split('=')[0]] = strEnv.Split('=')[1];
		}
		using(Process process = Process.Start(info))
		{
			process.StandardInput.Write(strCommands.Replace(";", "\n") + "\n");
			process.StandardInput.Close();
			string strOutput = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return strOutput;
		}
	}

	public Dictionary<string, string> Prefs
	{
		get { return File.ReadAllLines(PrefsPath).Where(s => s.Contains('=')).ToDictionary(s => s.Substring(0, s.IndexOf('=')), s => s.Substring(s.IndexOf('=') + 1)); }
	}

	public void SetPref(string strKey, string strValue)
	{
		Dictionary<string, string> dic = Prefs;
		dic[strKey] = strValue;
		File.WriteAllLines(PrefsPath, dic.Select(pair => pair.Key + "=" + pair.Value));
	}

	/// <summary>
	/// What each `show` printed, in order.
	/// </summary>
	public static string[] Screens(string strOutput)
	{
		return Regex.Matches(strOutput, "== screen ==\n(.*?)== end ==", RegexOptions.Singleline).Select(m => m.Groups[1].Value).ToArray();
	}

	/// <summary>
	/// The text a screen shows at that object path, or null.
	/// </summary>
	public static string At(string strScreen, string strPath)
	{
		Match match = Regex.Match(strScreen, "^" + Regex.Escape(strPath) + ": (.*)$", RegexOptions.Multiline);
		return match.Success ? match.Groups[1].Value : null;
	}

	public static int Count(string strText, string strPart)
	{
		return Regex.Matches(strText, Regex.Escape(strPart)).Count;
	}

	public void Dispose()
	{
		File.Delete(PrefsPath);
		File.Delete(PrefsPath + ".services");
	}
}
