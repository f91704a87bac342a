/*
 * Loads ad and app settings from plist-style XML and writes them into static AdConstants and
 * GameConstants fields. It prefers a per-platform server copy and falls back to a bundled
 * per-platform TextAsset. Start either parses the local asset at once or begins a download, and a
 * coroutine polls that download each second until it finishes or the wait budget runs out. loadXML
 * routes each dict by its first key to readers that take values from fixed child positions. It
 * then spawns the ads manager prefab and moves to the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class LoadPlistData : MonoBehaviour
{
	Dictionary<string,string> obj ;
	/// <summary>
	/// True only while downloaded text is to be parsed; loadXML clears it on a parse error so the
	/// bundled asset is read instead.
	/// </summary>
	bool isServerFileAvailable;
	public TextAsset androidXmlDataFile;
	public TextAsset iosXmlDataFile;
	public string iosLinkXML;
	public string androidLinkXML;
	/// <summary>
	/// Number of one-second polls WaitForRequest makes before giving up on the download; it is
	/// decremented in place, so it counts down during the wait.
	/// </summary>
	public int timeToWieghtForLoading;
	/// <summary>
	/// When set, Start skips the download and parses the bundled asset directly.
	/// </summary>
	public bool isLocalXML;
	string url=string.Empty;
	void Awake()
	{
		// Keeps this object and its running coroutine alive when loadXML switches scenes.
		DontDestroyOnLoad(this);
	}
	void Start () 
	{
	
		if(isLocalXML)
		{
			// isServerFileAvailable is still false at this point, so loadXML ignores the empty
			// text and reads the bundled asset.
			loadXML(string.Empty);
		}
		else
		{
			GetLevel();
		}
	
	}
	
	void loadXML(string text)
	{
		XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
		// A null resolver stops the parser from fetching external resources such as a DOCTYPE's
		// DTD.
		xmlDoc.XmlResolver = null;
		if(isServerFileAvailable)
		{
			try
			{
				xmlDoc.LoadXml(text); // load the file.
			}
			catch(XmlException)
			{
				// Malformed server text falls through to the bundled asset below instead of
				// aborting the load.
				isServerFileAvailable= false;
			}
		
		}
		if(!isServerFileAvailable)
		{
			// Only iPhone player builds use the iOS asset; every other platform, the editor
			// included, uses the Android one.
			xmlDoc.LoadXml((Application.platform == RuntimePlatform.IPhonePlayer ? iosXmlDataFile : androidXmlDataFile).text); // load the file.
			Debug.Log("////////  local file open");
		}
		
		
		// Every dict element is returned in document order, nested ones included; a nested dict is
		// acted on only if its first key matches a branch below.
		XmlNodeList levelcount = xmlDoc.GetElementsByTagName("dict"); // array of the level nodes.
		
		for (int i = 0; i < levelcount.Count; i++)
		{
			
			XmlNode levelinfo = levelcount [i];
			
			
			XmlNodeList levelcontent = levelinfo.ChildNodes;
			
			obj =new Dictionary<string, string>();
			

			
			// The first child's text picks the handler: Amazon or Chartboost go to
			// StoreAdConstantsValues, adsOnVersion goes to StoreSetupValues, and a dict with any
			// other first key is left unprocessed.
			if (levelcontent[0].InnerText == "Amazon")
			{
			
				StoreAdConstantsValues(levelinfo.ChildNodes);
				
			}
			
			else if (levelcontent[0].InnerText == "adsOnVersion")
			{
			
				
				StoreSetupValues(levelinfo.ChildNodes);
				
			}
			
			else if (levelcontent[0].InnerText == "Chartboost")
			{
			
				StoreAdConstantsValues(levelinfo.ChildNodes);
				
			}
			
			else if (levelcontent[0].InnerText == "adsOnVersion")
			{
			
				StoreSetupValues(levelinfo.ChildNodes);
				
			}
			
			else if (levelcontent[0].InnerText == "allLevels")
			{
				
			}

		}
		// Created only after parsing, so any component on this prefab that reads AdConstants in
		// Awake or Start sees the loaded values.
		Instantiate(Resources.Load("AdsManager/adsManager"));

		// Advances to the next scene in build order; this object persists through the switch.
		Application.LoadLevel(Application.loadedLevel+1);
		
	}
	public void GetLevel()
	{
		
		// iPhone player builds request iosLinkXML and all other platforms request androidLinkXML.
		WWW www = new WWW(Application.platform == RuntimePlatform.IPhonePlayer ? iosLinkXML : androidLinkXML);
		
		StartCoroutine(WaitForRequest(www));
		
	}
	
	/// <summary>
	/// Each run waits one second and checks once, then either finishes or starts a fresh run of
	/// itself, so the wait lasts about one second per unit of timeToWieghtForLoading. With a budget
	/// of 5, the counter reads 4, 3, 2, 1 and 0 on successive checks, and the fallback runs on the
	/// fifth check if the request is still pending.
	/// </summary>
	IEnumerator WaitForRequest(WWW www)
	{
		yield return new WaitForSeconds(1);
		timeToWieghtForLoading--;
		if(www.isDone)
		{
			yield return www;
			
			// check for errors
			if (www.error == null)
			{
				// Set before loadXML is called so that it parses the downloaded text rather than
				// the bundled asset.
				isServerFileAvailable= true;
				loadXML(www.text);
				
			}
			else
			{
				isServerFileAvailable= false;
				// A transport error falls back to the bundled asset.
				loadXML(string.Empty);
				
			}
			www.Dispose();
		
			Application.LoadLevel(Application.loadedLevel+1);
		}
		else if(timeToWieghtForLoading<=0)
		{
			// On timeout, the pending request is abandoned and the bundled asset is used, even if
			// the server would answer later.
			www.Dispose();
			isServerFileAvailable= false;
			loadXML(string.Empty);
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		
		else
		{
			
			
			// The request is still pending and budget remains, so polling continues from a new
			// coroutine run.
			StartCoroutine(WaitForRequest(www));
			
			
		}
		
	}
	
	/// <summary>
	/// values are the children of the Banner dict. They alternate a placement key at an even index
	/// with its settings dict at the next odd index, in a fixed order: OnBecomeActive,
	/// OnCharacterSelection, OnRound3, OnGameover, OnRound1, OnMainMenu, OnPauseMenu, OnPlaying. If
	/// a key is not at its expected position, that block is skipped and its AdConstants fields keep
	/// their previous values.
	/// </summary>
	void bannerSetupValues(int i,XmlNodeList values)
	{
		if(values[0].InnerText == "OnBecomeActive" )
		{
			// Inside each settings dict only positions count, and the key texts are never
			// compared. Indices 1, 3 and 5 hold the Applovin, Admob and Amazon strings, and index
			// 7 holds the show-after count.
			XmlNodeList temp = values[1].ChildNodes;
			
			AdConstants.bOnBecomeActiveApplovin	= temp[1].InnerText;
				
			AdConstants.bOnBecomeActiveAdmob = temp[3].InnerText;
				
			AdConstants.bOnBecomeActiveAmazon = temp[5].InnerText;
			// float.Parse follows the device's current culture, so a value such as 2.5 parses only
			// where the decimal separator is a dot.
			AdConstants.bOnBecomeActiveShowAfterCount = float.Parse(temp[7].InnerText);
			
		}
		
		// OnCharacterSelection is checked, but its settings are not read.
		if(values[2].InnerText == "OnCharacterSelection" )
		{
			
		}
		
		
		
		if(values[4].InnerText == "OnRound3" )
		{
			XmlNodeList temp = values[5].ChildNodes;
				
			AdConstants.bOnRound3Applovin	= temp[1].InnerText;
				
			AdConstants.bOnRound3Admob = temp[3].InnerText;
				
			AdConstants.bOnRound3Amazon = temp[5].InnerText;
				AdConstants.bOnRound3ShowAfterCount = float.Parse(temp[7].InnerText);
			
			
			
		}
		
		if(values[6].InnerText == "OnGameover" )
		{
			XmlNodeList temp = values[7].ChildNodes;
				
			AdConstants.bOnGameoverApplovin	= temp[1].InnerText;
				
			AdConstants.bOnGameoverAdmob = temp[3].InnerText;
				
			AdConstants.bOnGameoverAmazon = temp[5].InnerText;
				AdConstants.bOnGameoverShowAfterCount = float.Parse(temp[7].InnerText);
			
			
		}
		if(values[8].InnerText == "OnRound1" )
		{
			XmlNodeList temp = values[9].ChildNodes;
				
			AdConstants.bOnRound1Applovin	= temp[1].InnerText;
				
			AdConstants.bOnRound1Admob = temp[3].InnerText;
				
			AdConstants.bOnRound1Amazon = temp[5].InnerText;
			AdConstants.bOnRound1ShowAfterCount = float.Parse(temp[7].InnerText);
						
			
			
		}
		if(values[10].InnerText == "OnMainMenu" )
		{
			XmlNodeList temp = values[11].ChildNodes;
				
			AdConstants.bOnMainMenuApplovin	= temp[1].InnerText;
				
			AdConstants.bOnMainMenuAdmob = temp[3].InnerText;
				
			AdConstants.bOnMainMenuAmazon = temp[5].InnerText;
			AdConstants.bOnMainMenuShowAfterCount = float.Parse(temp[7].InnerText);
			
			
		}
		if(values[12].InnerText == "OnPauseMenu" )
		{
			XmlNodeList temp = values[13].ChildNodes;
				
			AdConstants.bOnPauseApplovin	= temp[1].InnerText;
				
			AdConstants.bOnPauseAdmob = temp[3].InnerText;
				
			AdConstants.bOnPauseAmazon = temp[5].InnerText;
				AdConstants.bOnPauseShowAfterCount = float.Parse(temp[7].InnerText);
			
			
		}
		if(values[14].InnerText == "OnPlaying" )
		{
			XmlNodeList temp = values[15].ChildNodes;
				
			AdConstants.bOnPlayingApplovin	= temp[1].InnerText;
				
			AdConstants.bOnPlayingAdmob = temp[3].InnerText;
				
			AdConstants.bOnPlayingAmazon = temp[5].InnerText;
				AdConstants.bOnPlayingShowAfterCount = float.Parse(temp[7].InnerText);
			
			
			
		}
		
		
	}
	
	
	
	
	/// <summary>
	/// Same key and settings-dict layout as the banner reader. Here each settings dict holds ten
	/// values: odd indices 1 through 17 are the Applovin, Chartboost, Chartboost video, Amazon,
	/// Admob, Vungle, Playhaven, Unity Ads and AdColony strings, and index 19 is the float
	/// threshold.
	/// </summary>
	void interstitalSetupValues(int i,XmlNodeList values)
	{
		if(values[0].InnerText == "OnBecomeActive" )
		{
			XmlNodeList temp = values[1].ChildNodes;
				
			AdConstants.fOnBecomeActiveApplovin	= temp[1].InnerText;
				
			AdConstants.fOnBecomeActiveChartbhoost = temp[3].InnerText;
				
			AdConstants.fOnBecomeActiveChartbhoostVideoAd = temp[5].InnerText;
				
			AdConstants.fOnBecomeActiveAmazonFullScreen = temp[7].InnerText;
				
			AdConstants.fOnBecomeActiveAdmobFullScreen = temp[9].InnerText;
			
			AdConstants.fOnBecomeActiveVungleVideo = temp[11].InnerText;
			
			AdConstants.fOnBecomeActivePlayhaven = temp[13].InnerText;
			
			AdConstants.fOnBecomeActiveUnityAdVideo = temp[15].InnerText;
				AdConstants.fOnBecomeActiveAdColonyVideo = temp[17].InnerText;
				AdConstants.fOnBecomeActiveShowAfterCount = float.Parse(temp[19].InnerText);
		}
		
		if(values[2].InnerText == "OnCharacterSelection" )
		{
			
		}
		if(values[4].InnerText == "OnRound3" )
		{
			XmlNodeList temp = values[5].ChildNodes;
				
			AdConstants.fOnRound3Applovin	= temp[1].InnerText;
				
			AdConstants.fOnRound3Chartbhoost = temp[3].InnerText;
				
			AdConstants.fOnRound3ChartbhoostVideoAd = temp[5].InnerText;
				
			AdConstants.fOnRound3AmazonFullScreen = temp[7].InnerText;
				
			AdConstants.fOnRound3AdmobFullScreen = temp[9].InnerText;
			
			AdConstants.fOnRound3VungleVideo = temp[11].InnerText;
			
			AdConstants.fOnRound3Playhaven = temp[13].InnerText;
			
			AdConstants.fOnRound3UnityAdVideo = temp[15].InnerText;
				AdConstants.fOnRound3AdColonyVideo = temp[17].InnerText;
				// For the two round placements, the threshold is stored in a ShowAfterRound field
				// rather than a ShowAfterCount field.
				AdConstants.fOnRound3ShowAfterRound = float.Parse(temp[19].InnerText);
			
		}
		
		if(values[6].InnerText == "OnGameover" )
		{
			XmlNodeList temp = values[7].ChildNodes;
				
			AdConstants.fOnGameoverApplovin	= temp[1].InnerText;
				
			AdConstants.fOnGameoverChartbhoost = temp[3].InnerText;
				
			AdConstants.fOnGameoverChartbhoostVideoAd = temp[5].InnerText;
				
			AdConstants.fOnGameoverAmazonFullScreen = temp[7].InnerText;
				
			AdConstants.fOnGameoverAdmobFullScreen = temp[9].InnerText;
			
			AdConstants.fOnGameoverVungleVideo = temp[11].InnerText;
			
			AdConstants.fOnGameoverPlayhaven = temp[13].InnerText;
			
			AdConstants.fOnGameoverUnityAdVideo = temp[15].InnerText;
				AdConstants.fOnGameoverAdColonyVideo = temp[17].InnerText;
				AdConstants.fOnGameoverShowAfterCount = float.Parse(temp[19].InnerText);
			
		}
		
		
		
		if(values[8].InnerText == "OnRound1" )
		{
			XmlNodeList temp = values[9].ChildNodes;
				
			AdConstants.fOnRound1Applovin	= temp[1].InnerText;
				
			AdConstants.fOnRound1Chartbhoost = temp[3].InnerText;
				
			AdConstants.fOnRound1ChartbhoostVideoAd = temp[5].InnerText;
				
			AdConstants.fOnRound1AmazonFullScreen = temp[7].InnerText;
				
			AdConstants.fOnRound1AdmobFullScreen = temp[9].InnerText;
			
			AdConstants.fOnRound1VungleVideo = temp[11].InnerText;
			
			AdConstants.fOnRound1Playhaven = temp[13].InnerText;
			
			AdConstants.fOnRound1UnityAdVideo = temp[15].InnerText;
				AdConstants.fOnRound1AdColonyVideo = temp[17].InnerText;
				AdConstants.fOnRound1ShowAfterRound = float.Parse(temp[19].InnerText);
			
			
		}
		if(values[10].InnerText == "OnMainMenu" )
		{
			XmlNodeList temp = values[11].ChildNodes;
				
			AdConstants.fOnMainMenuApplovin	= temp[1].InnerText;
				
			AdConstants.fOnMainMenuChartbhoost = temp[3].InnerText;
				
			AdConstants.fOnMainMenuChartbhoostVideoAd = temp[5].InnerText;
				
			AdConstants.fOnMainMenuAmazonFullScreen = temp[7].InnerText;
				
			AdConstants.fOnMainMenuAdmobFullScreen = temp[9].InnerText;
			
			AdConstants.fOnMainMenuVungleVideo = temp[11].InnerText;
			
			AdConstants.fOnMainMenuPlayhaven = temp[13].InnerText;
			
			AdConstants.fOnMainMenuUnityAdVideo = temp[15].InnerText;
				AdConstants.fOnMainMenuAdColonyVideo = temp[17].InnerText;
				AdConstants.fOnMainMenuShowAfterCount = float.Parse(temp[19].InnerText);
			Debug.Log("DEVUSER--->>>" +AdConstants.fOnMainMenuAdColonyVideo +    AdConstants.fOnMainMenuShowAfterCount);
			
			
		}
		if(values[12].InnerText == "OnPauseMenu" )
		{
			XmlNodeList temp = values[13].ChildNodes;
				
			AdConstants.fOnPauseApplovin	= temp[1].InnerText;
				
			AdConstants.fOnPauseChartbhoost = temp[3].InnerText;
				
			AdConstants.fOnPauseChartbhoostVideoAd = temp[5].InnerText;
				
			AdConstants.fOnPauseAmazonFullScreen = temp[7].InnerText;
				
			AdConstants.fOnPauseAdmobFullScreen = temp[9].InnerText;
			
			AdConstants.fOnPauseVungleVideo = temp[11].InnerText;
			
			AdConstants.fOnPausePlayhaven = temp[13].InnerText;
			
			AdConstants.fOnPauseUnityAdVideo = temp[15].InnerText;
				AdConstants.fOnPauseAdColonyVideo = temp[17].InnerText;
				AdConstants.fOnPauseShowAfterCount = float.Parse(temp[19].InnerText);
			
		}
		if(values[14].InnerText == "OnPlaying" )
		{
			XmlNodeList temp = values[15].ChildNodes;
				
			AdConstants.fOnPlayingApplovin	= temp[1].InnerText;
				
			AdConstants.fOnPlayingChartbhoost = temp[3].InnerText;
				
			AdConstants.fOnPlayingChartbhoostVideoAd = temp[5].InnerText;
				
			AdConstants.fOnPlayingAmazonFullScreen = temp[7].InnerText;
				
			AdConstants.fOnPlayingAdmobFullScreen = temp[9].InnerText;
			
			AdConstants.fOnPlayingVungleVideo = temp[11].InnerText;
			
			AdConstants.fOnPlayingPlayhaven = temp[13].InnerText;
			
			AdConstants.fOnPlayingUnityAdVideo = temp[15].InnerText;
				AdConstants.fOnPlayingAdColonyVideo = temp[17].InnerText;
				AdConstants.fOnPlayingShowAfterCount = float.Parse(temp[19].InnerText);
			
			
		}
		
		
	}
	
	
	/// <summary>
	/// Walks a dict whose children alternate key and value. When a known key matches, the branch
	/// advances i once to reach the value, and the loop advances it again to reach the next key. An
	/// unknown key advances i by only one, so its value is then tested as if it were a key.
	/// </summary>
	void StoreSetupValues(XmlNodeList levelcontent)
	{
		
		
		for (int i = 0; i < levelcontent.Count; i++)
		{
			XmlNode level = levelcontent[i];
			
			if (level.InnerText == "RateMePopUp")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				// Index 1 of the RateMePopUp dict is not read; the rate URL and the more-games URL
				// come from indices 3 and 5.
				GameConstants.ratepopubUrl = levelinfo[3].InnerText;
				GameConstants.ratepopubMoreGamesUrl = levelinfo[5].InnerText;
				
			}
			
			else if (level.InnerText == "Banner")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				bannerSetupValues(i, levelinfo);
				
			}
			
			else if (level.InnerText == "NagScreen")
			{
				i++;
				level = levelcontent[i];

				
				XmlNodeList levelinfo = level.ChildNodes;
				interstitalSetupValues(i, levelinfo);
				
			}
			
			else if (level.InnerText == "MoreScreen")
			{
				i++;
				level = levelcontent[i];
				
				
				XmlNodeList levelinfo = level.ChildNodes;
				MoreScreenValues(i, levelinfo);
				
			}
			
			else if (level.InnerText == "MoreGamesLinks")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				MoreGamesLinksValues(i, levelinfo);
				
			}
			
			else if (level.InnerText == "Sharing")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				SharingValues(i, levelinfo);
				
			}
			
			
			
			
	
				else if (level.InnerText == "adsOnVersion")
			{
				// For children [adsOnVersion, 2.5, Banner, dict], index 0 matches, this step moves
				// to index 1 where 2.5 is parsed, and the loop's own increment lands on Banner at
				// index 2.
				i++;
				
				// This value is a plain number node rather than a dict, so its text is parsed
				// directly.
				AdConstants.adVersion = float.Parse(levelcontent[i].InnerText);
				
			}

			
		}
	}
	
	void SharingValues (int i, XmlNodeList values)
	{
		// Only the first value of the Sharing dict is read.
		GameConstants.shareFacebook = values[1].InnerText;
	}
	
	/// <summary>
	/// Ten values are read from odd indices 1 through 19 and the keys are ignored, so the entries
	/// must stay in this order.
	/// </summary>
	void MoreGamesLinksValues(int i, XmlNodeList values)
	{
		
		AdConstants.moreGamesFeatureLink = values[1].InnerText;
		AdConstants.moreGamesLink1 = values[3].InnerText;
		AdConstants.moreGamesLink2 = values[5].InnerText;
		AdConstants.moreGamesLink3 = values[7].InnerText;
		AdConstants.moreGamesLink4 = values[9].InnerText;
		AdConstants.moreGamesLink5 = values[11].InnerText;
		AdConstants.moreGamesHudSprite = values[13].InnerText;
		AdConstants.moreGamesHudSpriteClickedOpen = values[15].InnerText;
		AdConstants.moreGamesFeatureSprite = values[17].InnerText;
		AdConstants.moreGamesDeveloperAccountLink = values[19].InnerText;
		Debug.Log("//////////     moregae"+AdConstants.moreGamesDeveloperAccountLink);
		
		
	}
	
	void MoreScreenValues(int i, XmlNodeList values)
	{
		// The dict is read only when its first key is OnMoreActive. Its settings dict supplies six
		// strings at odd indices 1 to 11 and a float threshold at index 13.
		if(values[0].InnerText == "OnMoreActive" )
		{
			XmlNodeList temp = values[1].ChildNodes;
			
			AdConstants.moreScreensChartbhoost = temp[1].InnerText;
			AdConstants.moreScreensPlayhaven = temp[3].InnerText;
			AdConstants.moreScreensDeveloperAccountLink = temp[5].InnerText;
			AdConstants.moreScreensFeatureGameLink = temp[7].InnerText;
				AdConstants.moreScreensAdColonyVideo = temp[9].InnerText;
				AdConstants.moreScreensVungleVideo = temp[11].InnerText;
				AdConstants.moreScreenShowAfterCount = float.Parse(temp[13].InnerText);
			
			
		}
		
		
		
	}
	
	
	/// <summary>
	/// Uses the same key-then-value walk as StoreSetupValues, but stores SDK identifiers. Each
	/// known provider key is followed by a dict whose odd indices hold the ID and, for some
	/// providers, a signature, a secret or zone IDs.
	/// </summary>
	void StoreAdConstantsValues(XmlNodeList levelcontent)
	{
		
		for (int i = 0; i < levelcontent.Count; i++)
		{
			XmlNode level = levelcontent[i];
			
			if (level.InnerText == "Amazon")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.amazonAppID = levelinfo[1].InnerText;
				
			}
			
			else if (level.InnerText == "Chartboost")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.chartbhoostAppID = levelinfo[1].InnerText;
				AdConstants.chartbhoostAppSignature = levelinfo[3].InnerText;
				
			}
			
			else if (level.InnerText == "ChartbhoostVideoAd")
			{
				// Only steps over the value node; nothing is stored for this key.
				i++;
				
			}
			
			else if (level.InnerText == "Flurry")
			{
				i++;
				level = levelcontent[i];
				
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.flurryAppID = levelinfo[1].InnerText;
				
				
			}
			
			else if (level.InnerText == "Admob")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.admobBannerId = levelinfo[1].InnerText;
				AdConstants.admobIntersitialId = levelinfo[3].InnerText;
				
			}
			
			else if (level.InnerText == "PlayHaven")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.playhavenAppID = levelinfo[1].InnerText;
				AdConstants.playhavenAppSecret = levelinfo[3].InnerText;
				
				
			}
			
			else if (level.InnerText == "UnityAds")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.unityAdsAppID = levelinfo[1].InnerText;
				
			}
			
			else if (level.InnerText == "VungleAds")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.vungleAppID = levelinfo[1].InnerText;
				
			}
			
			else if (level.InnerText == "Tapjoy")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.tapjoyAppID = levelinfo[1].InnerText;
				AdConstants.tapjoyAppSecret = levelinfo[3].InnerText;
				
			}
			
			else if (level.InnerText == "AdColony")
			{
				i++;
				level = levelcontent[i];
				
				XmlNodeList levelinfo = level.ChildNodes;
				AdConstants.adColonyAppID = levelinfo[1].InnerText;
				AdConstants.adColonyZone1 = levelinfo[3].InnerText;
				AdConstants.adColonyZone2 = levelinfo[5].InnerText;
				
			}
			
			else if (level.InnerText == "Extras")
			{
				// As with ChartbhoostVideoAd, the value is stepped over without being read.
				i++;
				
			}
			else if (level.InnerText == "storeAppID")
			{
				
			}
			
		}
		
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
