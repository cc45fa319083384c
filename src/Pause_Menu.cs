/*
 * Drives the in-game, pause and end-of-match panels. Pausing shows the banner and sets
 * Time.timeScale to 0; resume, main menu, restart and store each hide the banner and set it back
 * to 1, and all except resume then show the loading screen and load a scene through Invoke.
 * On_Win, On_Lose and On_Draw show the result panel and add a reward read at start from
 * PlayerPrefs to the money, saving it at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause_Menu : MonoBehaviour
{
    public GameObject Panel_In_Game, Panel_Pause;
    public GameObject Loading_Screen;

    public GoogleAnalyticsV4 GAV4;

    public GameObject Panel_Win_Lose;
    public int Current_Money;
    public Text T_Win_Lose, T_You_Earned, T_You_Have;
    int Reward_Win, Reward_Lose;

    public GameObject Main_Cam;

    // Use this for initialization
    void Start ()
    {
        Panel_In_Game.SetActive(true);
        Panel_Pause.SetActive(false);
        Loading_Screen.SetActive(false);
        if (Panel_Win_Lose)
        {
            Panel_Win_Lose.SetActive(false);
        }

        // Defaults apply only when the keys were never written: 300 money, and 800 and 300
        // rewards, which Select_Match_Type otherwise sets from the chosen time option.
        Current_Money = PlayerPrefs.GetInt("Current_Money", 300);
        Reward_Win = PlayerPrefs.GetInt("Reward_Win", 800);
        Reward_Lose = PlayerPrefs.GetInt("Reward_Lose", 300);
    }

    public void On_Click_Pause()
    {
       Ad.Show_Banner();

        Time.timeScale = 0;

        Panel_Pause.SetActive(true);
        Panel_In_Game.SetActive(false);
        GAV4.LogEvent(new EventHitBuilder().SetEventCategory("Button Hit").SetEventAction("Pause"));
    }

    public void On_Click_Resume()
    {
        Ad.Hide_Banner();

        Time.timeScale = 1;

        Panel_Pause.SetActive(false);
        Panel_In_Game.SetActive(true);
    }

    public void On_Click_Main_Menu()
    {
        Ad.Hide_Banner();

        // Must come before Invoke, which counts scaled time and would never fire while timeScale
        // is 0; the value also carries into the loaded scene.
        Time.timeScale = 1;

        Loading_Screen.SetActive(true);

        Invoke("Load_Main_Menu", 1.0f);
 
    }

    void Load_Main_Menu()
    {
        Application.LoadLevel(1);
    }

    public void On_Click_Restart()
    {
        Ad.Hide_Banner();

        Time.timeScale = 1;

        Loading_Screen.SetActive(true);
        // The restart uses a shorter 0.2 s delay instead of the one second used by the other
        // exits.
        Invoke("Restart_Now", 0.2f);


    }

    private void Restart_Now()
    {
        // Reloads whichever scene is currently loaded, so the match starts over.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void On_Click_Store()
    {
        Ad.Hide_Banner();

        Time.timeScale = 1;

        Loading_Screen.SetActive(true);

        Invoke("Open_Store_Now", 1.0f);
    }

    void Open_Store_Now()
    {
        Application.LoadLevel(4);
    }

    public void On_Win()
    {
        Ad.Show_Banner();

        Panel_Win_Lose.SetActive(true);
        Panel_In_Game.SetActive(false);

        T_Win_Lose.text = "Contratulations ! You Won !";

        // Example: 300 stored plus an 800 win reward gives 1100, which is saved before the texts
        // are updated.
        Current_Money += Reward_Win;

        PlayerPrefs.SetInt("Current_Money", Current_Money);
        PlayerPrefs.Save();

        T_You_Have.text = "You Have : $" + Current_Money;
        T_You_Earned.text = "You Earned : $" + Reward_Win;
    }

    public void On_Lose()
    {
        Ad.Show_Banner();

        Panel_In_Game.SetActive(false);
        Panel_Win_Lose.SetActive(true);

        T_Win_Lose.text = "Sorry ! You Lose !";

        Current_Money += Reward_Lose;

        PlayerPrefs.SetInt("Current_Money", Current_Money);
        PlayerPrefs.Save();

        T_You_Have.text = "You Have : $" + Current_Money;
        T_You_Earned.text = "You Earned : $" + Reward_Lose;
    }

    public void On_Draw()
    {
        Ad.Show_Banner();

        Panel_In_Game.SetActive(false);
        Panel_Win_Lose.SetActive(true);

        T_Win_Lose.text = "Oops ! Match Draw !";

        // A draw pays the same reward as a loss.
        Current_Money += Reward_Lose;

        PlayerPrefs.SetInt("Current_Money", Current_Money);
        PlayerPrefs.Save();

        T_You_Have.text = "You Have : $" + Current_Money;
        T_You_Earned.text = "You Earned : $" + Reward_Lose;
    }

    public void On_Click_No_Ads()
    {
        GameObject.Find("IAP").GetComponent<OpenIABTest>().BuyNoAds();
    }
}
