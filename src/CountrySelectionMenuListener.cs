/*
 * Fills the country menu from the teams for the selected map, and returns to the map menu on back.
 */
using UnityEngine;

public class CountrySelectionMenuListener : MonoBehaviour {
    public GameObject countryButtonsParent;

	// Use this for initialization
	void Start () {
        string[] teamList = LevelSelectionManager.instance.teamsForContinent(LevelSelectionManager.instance.selectedMapNumber);
        for (int i = 0; i < countryButtonsParent.transform.childCount; i++)
        {
            if (i < teamList.Length)
            {
                Debug.Log(teamList[i]);
                // Each used button takes the team code as its sprite in every state and as its
                // object name, which the click handler reads.
                countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UISprite>().spriteName = teamList[i];
                countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().normalSprite = teamList[i];
                countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().hoverSprite = teamList[i];
                countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().pressedSprite = teamList[i];
                countryButtonsParent.transform.GetChild(i).gameObject.name = teamList[i];
            }
            else
            { 
                // Extra buttons are removed. Destroy is deferred to the end of the frame, so
                // childCount and indices hold during the loop: 3 teams and 5 children removes
                // children 3 and 4.
                Destroy(countryButtonsParent.transform.GetChild(i).gameObject);
            }
            
            
        }
	}
    public void backButtonClicked()
    {
        Instantiate(Resources.Load("Menus/MapSelectionMenu"));
        Destroy(this.transform.root.gameObject);
    }
    public void countryFlagButtonClicked(GameObject countryFlag) {

    }
}
