/*
 * Switches from the main menu panel to mode selection, opens the store scene after a one-second
 * loading screen, starts the no-ads purchase, or quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class Main_Menu : MonoBehaviour
{

    public GameObject Panel_Mode_Selection;
    public GameObject Loading_Screen;

    public GameObject Panel_Main_Menu;

	// Use this for initialization
	void Start ()
    {
        Panel_Main_Menu.SetActive(true);
        Loading_Screen.SetActive(false);
        Panel_Mode_Selection.SetActive(false);

        // Each visit to the menu clears the extra-time flag and both scores and saves them, so the
        // next match starts from zero; Show_Ad shows its interstitial only while Is_Extra_Time is
        // 0.
        PlayerPrefs.SetInt("Is_Extra_Time", 0);
        PlayerPrefs.SetInt("Player_Score", 0);
        PlayerPrefs.SetInt("Opponent_Score", 0);
        PlayerPrefs.Save();
	}
	
	public void On_Play_Click()
    {
        Panel_Main_Menu.SetActive(false);
        Panel_Mode_Selection.SetActive(true);
    }

    public void On_Store_Click()
    {
        Ad.Hide_Banner();
        Loading_Screen.SetActive(true);
        Invoke("Open_Store_Now", 1.0f);
    }

    void Open_Store_Now()
    {
        Application.LoadLevel(4);
    }

    public void On_Remove_Ads_Click()
    {
        // Needs a scene object named IAP that carries OpenIABTest; GameObject.Find returns null
        // when no such object exists.
        GameObject.Find("IAP").GetComponent<OpenIABTest>().BuyNoAds();
    }

    public void On_Exit_Click()
    {
        Application.Quit();
    }

}
