using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's commands, as a user types them: wait, click, drag, type, set, activate, popup, load,
/// show, server and quit (README lists them).
/// </summary>
public static class Host
{
	/// <summary>Registers every scene and loads the Loader scene, with or without the server.</summary>
	public static void Start(bool withServer)
	{
		if (withServer)
			ServerHost.Start();
		Engine.RegisterScene(Scenes.Loader.ToString(), LoaderScene.Build);
		Engine.RegisterScene(Scenes.Menu.ToString(), MenuScene.Build);
		Engine.RegisterScene(Scenes.WorldMap.ToString(), WorldMapScene.Build);
		Engine.RegisterScene(Scenes.Game.ToString(), GameScene.Build);
		Engine.RegisterScene(Scenes.Editor.ToString(), EditorScene.Build);
		Engine.LoadScene(Scenes.Loader.ToString());
	}

	/// <summary>Runs one command line; false for quit.</summary>
	public static bool Execute(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		Console.WriteLine("> " + line.Trim());
		string command = words[0];
		if (command == "quit")
			return false;
		if (command == "wait")
		{
			Engine.Run(words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 1f);
			return true;
		}
		if (command == "show" && words.Length == 1)
		{
			Console.Write(Engine.Describe());
			return true;
		}
		if (command == "popup" && words.Length > 1)
		{
			ShowPopup(words[1]);
			Engine.Frame();
			return true;
		}
		if (command == "load" && words.Length > 1)
		{
			Application.LoadLevel(words[1]);
			Engine.Frame();
			return true;
		}
		if (command == "server" && words.Length > 1)
		{
			if (words[1] == "start")
				ServerHost.Start();
			else
				ServerHost.Stop();
			return true;
		}
		GameObject target = words.Length > 1 ? Engine.Find(words[1]) : null;
		if (target == null)
		{
			Console.WriteLine(words.Length > 1 ? "No object " + words[1] : "Unknown command " + command);
			return true;
		}
		switch (command)
		{
			case "show":
				Console.Write(Engine.Describe(target));
				break;
			case "click":
				if (!Engine.Click(target))
					Console.WriteLine(words[1] + " is not active");
				break;
			case "activate":
				target.SetActive(true);
				break;
			case "type":
				target.GetComponent<UIInput>().value = words.Length > 2 ? line.Trim().Split(new[] { ' ' }, 3)[2] : string.Empty;
				break;
			case "set":
				Engine.SetField(target, words[2], words[3]);
				break;
			case "drag":
				Engine.Drag(target, new Vector3(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3].Split(' ')[0], CultureInfo.InvariantCulture), 0f));
				break;
			default:
				Console.WriteLine("Unknown command " + command);
				break;
		}
		return true;
	}

	/// <summary>Opens a popup that nothing in the game opens, through its own ShowPopup, with values
	/// made up here: the offer's image and 30 s timer, the campaign and the browser's name.</summary>
	private static void ShowPopup(string name)
	{
		switch (name)
		{
			case "CampaignUnlockPopup":
				CampaignUnlockPopup.ShowPopup(Campaign.FirstCampaign, null, null, true);
				break;
			case "BuyGoldBigScreenNew":
				BuyGoldBigScreenNew.ShowPopup();
				break;
			case "PopupBlockedPopup":
				PopupBlockedPopup.ShowPopup(Application.platform.ToString());
				break;
			case "ReportBugPopup":
				ReportBugPopup.ShowPopup();
				break;
			case "WaitingForSharePopup":
				PrefabLibrary.GetPreloadedPopup(typeof(WaitingForSharePopup)).StartAnimation();
				break;
			case "SpecialOfferPopup":
				float offerEnd = Time.time + 30f;
				SpecialOfferPopup.ShowPopup(new Texture2D(256, 256), delegate { Payments.Purchase(PurchaseKind.limited_offer_n1); },
					delegate { return offerEnd - Time.time; });
				break;
			default:
				Console.WriteLine("No popup " + name);
				break;
		}
	}

	/// <summary>Saves the prefs, as the player does on quitting.</summary>
	public static void Quit()
	{
		PlayerPrefs.Save();
		ServerHost.Stop();
	}
}
