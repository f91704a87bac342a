/*
 * Persistent singleton that holds in-memory selections and wraps PlayerPrefs keys for unlocked
 * maps, unlocked countries per map and stars per country. teamsForContinent's six lists are also
 * used to enumerate keys for reset and unlock-all.
 */
using UnityEngine;

public class LevelSelectionManager : MonoBehaviour {

	private static LevelSelectionManager mInstance = null;

	public static LevelSelectionManager instance{get{ return mInstance;}}

	[HideInInspector]
	public int selectedMapNumber;
	[HideInInspector]
	public int selectedCountryNumber;

	[HideInInspector]
	public string selectedOponentCountry = string.Empty;
	[HideInInspector]
	public string selectedOwnCountry = string.Empty;

	[HideInInspector]
	public int totalNumberOfMaps = 5;

	/// <summary>
	/// The first instance survives scene loads. A copy that loads later destroys its own object, so
	/// instance keeps pointing at the original.
	/// </summary>
	public void Awake(){

		if (mInstance == null)
		{
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
		
	}

	void Start () {

		selectedOwnCountry = selectedOwnTeam();

	}

	//In order of continent numbering
	public string[] teamsForContinent(int continent){
	
		switch (continent) {
	
		case 0:
			
			return new string[]{"USA","MEX"};
		
		case 1:
			
			return new string[]{"HON","CRC","COL","ECU","BRA","CHI","URU","ARG"};
		
		case 2:
			
			return new string[]{"ALG","GHA","NGA","CIV","CMR"};
		
		case 3:
			
			return new string[]{"AUS"};
		
		case 4:
			
			return new string[]{"IRN","JPN","KOR"};
		
		case 5:
			
			return new string[]{"RUS","ENG","NED","GER","BEL","FRA","SUI","CRO","BIH","ESP","POR","ITA","GRE"};
		}
		// Any continent outside 0 to 5 yields two empty names rather than null, so callers can
		// still loop over the result.
		return new string[]{string.Empty,string.Empty};
	}



	public string selectedOwnTeam(){
	
		return PlayerPrefs.GetString ("SELECTED_OWN_TEAM", string.Empty);
	}

	public void setSelectedOwnTeam(string teamName){
	
		PlayerPrefs.SetString ("SELECTED_OWN_TEAM", teamName);
		PlayerPrefs.Save ();
	}

	public int highestUnlockedMap(){
	
		return PlayerPrefs.GetInt ("HIGHEST_UNLOCKED_MAP", 0);
	}

	public void setHighestUnlockedMap(int mapNumber){
	
		PlayerPrefs.SetInt ("HIGHEST_UNLOCKED_MAP", mapNumber);
		PlayerPrefs.Save ();
	}

	public int highestUnlockedCountryForMap(int mapNumber){
	
		// Each map gets its own key, e.g. map 2 reads "HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_2",
		// defaulting to 0.
		return PlayerPrefs.GetInt ("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_"+mapNumber, 0);
	}

	public void setHighestUnlockedCountryForMap(int mapNumber, int countryNumber){
	
		PlayerPrefs.SetInt ("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_"+mapNumber, countryNumber);
		PlayerPrefs.Save ();
	}

	public int getStarsForCountry(string countryName){
	
		return PlayerPrefs.GetInt ("STARS_"+countryName, 0);
	}

	public void setStarsForCountry(string countryName,int stars){
	
		// Stars only ever rise. Writing 2 over a stored 3 changes nothing, and this path doesn't
		// call PlayerPrefs.Save.
		if (stars > getStarsForCountry (countryName)) {

			PlayerPrefs.SetInt ("STARS_"+countryName, stars);
		}
	}

	public void resetLevelData(){

		instance.selectedOwnCountry = string.Empty;
		instance.selectedOponentCountry = string.Empty;

		PlayerPrefs.DeleteKey ("HIGHEST_UNLOCKED_MAP");
		PlayerPrefs.DeleteKey ("SELECTED_OWN_TEAM");
	
		// Covers continents 0 to 5, matching the cases in teamsForContinent, so every star key is
		// deleted.
		for (int mapPos = 0; mapPos < 6; mapPos++) {
			PlayerPrefs.DeleteKey ("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_"+mapPos);
			string[] countriesForMap = teamsForContinent(mapPos);
			for(int countryPos = 0; countryPos < countriesForMap.Length; countryPos++)
				PlayerPrefs.DeleteKey("STARS_"+countriesForMap[countryPos]);
		}
	}


	public void unlockAllItems(){

		setHighestUnlockedMap(5);

		for (int mapPos = 0; mapPos < 6; mapPos++) {
		
			string[] countriesForMap = teamsForContinent(mapPos);
			// Stores the last index, e.g. continent 1 with eight teams gets 7.
			setHighestUnlockedCountryForMap(mapPos,countriesForMap.Length-1);
			for(int countryPos = 0; countryPos < countriesForMap.Length; countryPos++)
				setStarsForCountry(countriesForMap[countryPos],3);
			
		
		}
	}
}
