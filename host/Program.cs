// The start: does what the Unity player does for this game. It registers the scenes and
// prefabs, loads Logo, then reads one command a line from standard input (README lists them).
using System;
using System.IO;
using UnityEngine;
using VoxelBusters.NativePlugins;

public static class Program
{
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
				if(Reachable(Scenes.Accelerator, "accelerator"))
				{
					Scenes.Accelerator.SendMessage("OnPress", true);
					Engine.Frame();
				}
				break;
			case "release":
				if(Reachable(Scenes.Accelerator, "accelerator"))
				{
					Scenes.Accelerator.SendMessage("OnPress", false);
					Scenes.Accelerator.SendMessage("OnClick");
					Engine.DeliverMouseUp();
					Engine.Frame();
				}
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
	/// The scene's button with that COMMON_BTN and sub-index that is on the screen, touched as
	/// NGUI does: OnPress down and up, then OnClick.
	/// </summary>
	static void Button(string strName, int nSubIndex)
	{
		CSystemConfig.COMMON_BTN eButton;
		if(!Enum.TryParse(strName, out eButton))
		{
			Console.WriteLine("unknown button: " + strName);
			return;
		}
		GameObject goButton = null;
		foreach(GameObject go in Engine.SceneObjects)
		{
			CCommonBtnManager cButton = go.GetComponent<CCommonBtnManager>();
			if(cButton != null && cButton.m_nIndex == (int)eButton && cButton.m_nSubIndex == nSubIndex && OnScreen(go))
			{
				goButton = go;
				break;
			}
		}
		if(!Reachable(goButton, strName))
		{
			return;
		}
		Engine.RunPendingStarts();
		goButton.SendMessage("OnPress", true);
		goButton.SendMessage("OnPress", false);
		goButton.SendMessage("OnClick");
		Engine.Frame();
	}

	/// <summary>
	/// Whether a finger reaches the object; if not, says so.
	/// </summary>
	static bool Reachable(GameObject go, string strName)
	{
		if(go != null && OnScreen(go))
		{
			return true;
		}
		Console.WriteLine("not on the screen: " + strName);
		return false;
	}

	/// <summary>
	/// Active, not parked off the screen, and inside the popup on top while a popup is open.
	/// </summary>
	static bool OnScreen(GameObject go)
	{
		if(!go.activeInHierarchy || Parked(go.transform))
		{
			return false;
		}
		foreach(GameObject goPopup in Scenes.Popups)
		{
			if(goPopup.activeInHierarchy && !Parked(goPopup.transform))
			{
				return Inside(go.transform, goPopup.transform);
			}
		}
		return true;
	}

	/// <summary>
	/// The object or one of its parents is parked off the screen.
	/// </summary>
	static bool Parked(Transform t)
	{
		for(; t != null; t = t.parent)
		{
			if(ParkedHere(t))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The scripts park hidden widgets at 9999.
	/// </summary>
	static bool ParkedHere(Transform t)
	{
		return Math.Abs(t.localPosition.x) >= 5000f || Math.Abs(t.localPosition.y) >= 5000f;
	}

	static bool Inside(Transform t, Transform tParent)
	{
		for(; t != null; t = t.parent)
		{
			if(t == tParent)
			{
				return true;
			}
		}
		return false;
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
	/// What is shown below t; parked widgets count as off the screen.
	/// </summary>
	static void ShowTree(Transform t)
	{
		GameObject go = t.gameObject;
		if(!go.activeSelf || ParkedHere(t))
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
