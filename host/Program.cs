// The start: does what the Unity player does for this game. It registers the scenes and
// prefabs, loads Logo, then reads one command a line from standard input (README lists them).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using VoxelBusters.NativePlugins;

public static class Program
{
	static Dictionary<string, GameObject> m_dicButton = new Dictionary<string, GameObject>();

	public static int Main(string[] args)
	{
		Run(Console.In);
		return 0;
	}

	public static void Run(TextReader input)
	{
		Scenes.Register();
		Engine.LoadScene("Logo");
		string strLine;
		while(!Engine.IsQuitting && (strLine = input.ReadLine()) != null)
		{
			strLine = strLine.Trim();
			if(strLine.Length > 0 && !strLine.StartsWith("#"))
			{
				Console.WriteLine("> " + strLine);
				Execute(strLine.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
		}
		if(Engine.IsQuitting)
		{
			Console.WriteLine("Application quit");
		}
		PlayerPrefs.Save();
	}

	static void Execute(string[] arrWord)
	{
		switch(arrWord[0])
		{
			case "wait":
				Engine.Wait(double.Parse(arrWord[1], System.Globalization.CultureInfo.InvariantCulture));
				break;
			case "button":
				Button(arrWord[1], arrWord.Length > 2 ? int.Parse(arrWord[2]) : 0);
				break;
			case "press":
				Scenes.Accelerator.SendMessage("OnPress", true);
				Engine.Frame();
				break;
			case "release":
				Scenes.Accelerator.SendMessage("OnPress", false);
				Scenes.Accelerator.SendMessage("OnClick");
				Engine.DeliverMouseUp();
				Engine.Frame();
				break;
			case "click":
				Click(arrWord[1]);
				break;
			case "key":
				Engine.DeliverEscape();
				Engine.Frame();
				break;
			case "show":
				Show();
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				Console.WriteLine("unknown command: " + arrWord[0]);
				break;
		}
	}

	/// <summary>
	/// A CCommonBtnManager for that COMMON_BTN and sub-index, touched as NGUI does: OnPress down
	/// and up, then OnClick.
	/// </summary>
	static void Button(string strName, int nSubIndex)
	{
		CSystemConfig.COMMON_BTN eButton;
		if(!Enum.TryParse(strName, out eButton))
		{
			Console.WriteLine("unknown button: " + strName);
			return;
		}
		string strKey = eButton + " " + nSubIndex;
		GameObject goButton;
		if(!m_dicButton.TryGetValue(strKey, out goButton) || !goButton)
		{
			goButton = new GameObject("Button " + strKey);
			CCommonBtnManager cButton = goButton.AddComponent<CCommonBtnManager>();
			cButton.m_nIndex = (int)eButton;
			cButton.m_nSubIndex = nSubIndex;
			m_dicButton[strKey] = goButton;
		}
		Engine.RunPendingStarts();
		goButton.SendMessage("OnPress", true);
		goButton.SendMessage("OnPress", false);
		goButton.SendMessage("OnClick");
		Engine.Frame();
	}

	static void Click(string strName)
	{
		foreach(GameObject go in Engine.SceneObjects)
		{
			if(go.name == strName && go.activeInHierarchy)
			{
				go.SendMessage("OnClick");
				Engine.Frame();
				return;
			}
		}
		Console.WriteLine("no active object named " + strName);
	}

	/// <summary>
	/// Every visible label with its text and sprite with its name, by object path; the banner
	/// when shown; the scheduled notifications.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("== screen ==");
		foreach(GameObject go in Engine.SceneObjects)
		{
			if(!go.activeInHierarchy || OffScreen(go.transform))
			{
				continue;
			}
			if(go.GetComponent<UIButton>() != null)
			{
				Console.WriteLine(PathOf(go.transform) + ": (button)");
			}
			foreach(UIWidget widget in go.GetComponents<UIWidget>())
			{
				string strText = widget is UILabel ? ((UILabel)widget).text : widget is UISprite ? "[" + ((UISprite)widget).spriteName + "]" : null;
				if(widget.enabled && widget.alpha > 0f && !string.IsNullOrEmpty(strText) && strText != "[]")
				{
					Console.WriteLine(PathOf(go.transform) + ": " + strText.Replace("\n", "\\n"));
				}
			}
		}
		string strBanner = GoogleMobileAds.Android.AndroidBannerClient.GetShownBanner();
		if(strBanner != null)
		{
			Console.WriteLine("banner: " + strBanner);
		}
		foreach(CrossPlatformNotification notification in NPBinding.NotificationService.GetScheduledNotifications())
		{
			Console.WriteLine("notification: " + notification.FireDate.ToString("yyyy-MM-dd HH:mm") + " " + notification.AndroidProperties.ContentTitle + ": " + notification.AlertBody);
		}
		Console.WriteLine("== end ==");
	}

	/// <summary>
	/// The scripts park hidden widgets at 9999.
	/// </summary>
	static bool OffScreen(Transform t)
	{
		for(; t != null; t = t.parent)
		{
			if(Math.Abs(t.localPosition.x) >= 5000f || Math.Abs(t.localPosition.y) >= 5000f)
			{
				return true;
			}
		}
		return false;
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.gameObject.name : PathOf(t.parent) + "/" + t.gameObject.name;
	}
}
