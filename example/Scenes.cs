// The host's part of the game's first scenes, as the Unity project's scenes and prefabs hold it:
// the objects, their components and inspector fields, and what a Resources path loads.
using System;
using System.IO;
using UnityEngine;

public static class Scenes
{
	public static void Register ()
	{
		Player.Scene ("LoadingScene", LoadingScene);
		Player.Scene ("MainMenuScene", MainMenuScene);
		Player.Prefab ("AdsManager/adsManager", AdsManager);
		Player.Prefab ("Menus/MainMenu", () => Inactive ("MainMenu").AddComponent<MainMenuListener> ().gameObject);
	}

	public static string ShippedConfig ()
	{
		return File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "AdsConfig.xml"));
	}

	// Built inactive, so that its inspector fields are set before Awake.
	public static GameObject Inactive (string name)
	{
		GameObject go = new GameObject (name);
		go.SetActive (false);
		return go;
	}

	static void LoadingScene ()
	{
		GameObject go = Inactive ("LoadPlistData");
		LoadPlistData plist = go.AddComponent<LoadPlistData> ();
		plist.isLocalXML = true;
		plist.androidXmlDataFile = new TextAsset (ShippedConfig ());
		plist.timeToWieghtForLoading = 5;
		go.SetActive (true);
	}

	static void MainMenuScene ()
	{
		new GameObject ("MenuManager").AddComponent<MenuManager> ();
		GameObject music = Inactive ("BackgroundMusic");
		music.tag = "BGMController";
		music.AddComponent<AudioSource> ().clip = new AudioClip { name = "MenuMusic" };
		music.AddComponent<BackgroundMusicController> ();
		music.SetActive (true);
	}

	static GameObject AdsManager ()
	{
		GameObject go = Inactive ("adsManager");
		go.tag = "UI";
		go.AddComponent<AdManager> ();
		go.AddComponent<AdmobUIManager> ();
		go.AddComponent<AmazonUIManager> ();
		go.AddComponent<ChartbhoostUIManager> ();
		go.AddComponent<AdColonyUIManager> ();
		go.AddComponent<PlayHavenUIManger> ();
		go.AddComponent<UnityAdUIManager> ();
		go.AddComponent<VungleUIManager> ();
		return go;
	}
}
