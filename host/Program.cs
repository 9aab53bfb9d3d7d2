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
		Start();
		string strLine;
		while(!Engine.IsQuitting && (strLine = input.ReadLine()) != null)
		{
			Execute(strLine);
		}
		if(Engine.IsQuitting)
		{
			Console.WriteLine("Application quit");
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Registers the scenes and prefabs and loads Logo.
	/// </summary>
	public static void Start()
	{
		Scenes.Register();
		Engine.LoadScene("Logo");
	}

	/// <summary>
	/// One command line.
	/// </summary>
	public static void Execute(string strLine)
	{
		strLine = strLine.Trim();
		if(strLine.Length == 0 || strLine.StartsWith("#"))
		{
			return;
		}
		Console.WriteLine("> " + strLine);
		string[] arrWord = strLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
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
				if(arrWord.Length < 2 || arrWord[1] != "escape")
				{
					Console.WriteLine("unknown key");
					break;
				}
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
			if(go.transform.parent == null)
			{
				ShowTree(go.transform);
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
	/// The scripts park hidden widgets at 9999, so those count as off the screen.
	/// </summary>
	static void ShowTree(Transform t)
	{
		GameObject go = t.gameObject;
		if(!go.activeSelf || Math.Abs(t.localPosition.x) >= 5000f || Math.Abs(t.localPosition.y) >= 5000f)
		{
			return;
		}
		if(go.GetComponent<UIButton>() != null)
		{
			Console.WriteLine(PathOf(t) + ": (button)");
		}
		foreach(UIWidget widget in go.GetComponents<UIWidget>())
		{
			string strText = widget is UILabel ? ((UILabel)widget).text : widget is UISprite ? "[" + ((UISprite)widget).spriteName + "]" : null;
			if(widget.enabled && widget.alpha > 0f && !string.IsNullOrEmpty(strText) && strText != "[]")
			{
				Console.WriteLine(PathOf(t) + ": " + strText.Replace("\n", "\\n"));
			}
		}
		for(int i = 0; i < t.childCount; i++)
		{
			ShowTree(t.GetChild(i));
		}
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.gameObject.name : PathOf(t.parent) + "/" + t.gameObject.name;
	}
}
