/*
 * Runs the match setup panel: toggles between practice and versus-opponent matches, steps through
 * time options, and starts the match. Every choice goes to PlayerPrefs, where Pause_Menu reads the
 * rewards and Set_Values the kit numbers. Rewards_Win, Rewards_Lose and Match_Time are parallel
 * lists indexed by Current_Time_Number, so they must have the same count; stepping wraps on
 * Rewards_Win.Count.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Select_Match_Type : MonoBehaviour {

    public Text T_Description, T_Match_Type;
    public Image Im_Match_Type;
    public Sprite Sprite_Vs_Opponents, Sprite_Practice;

    int Current_Match_Type; // 0. Practice Game  1. Match With Opponent

    string Des_Vs_Opponents = "Play against your opponents within given time limit. Beat your opponents to collect the reward";
    string Des_Practice = "No Opponents. No Time Limit. No Rewards. Play with your team to upgrade your skills.";

    public GameObject Panel_Main_Menu, Panel_Mode_Selection;
    public GameObject Loading_Screen;

    public Text T_Match_Time, T_Lose_Reward, T_Win_Reward;
    public GameObject Panel_Match_Time;

    public List<int> Rewards_Win;
    public List<int> Rewards_Lose;
    public List<int> Match_Time;

    public int Current_Time_Number;

    // Use this for initialization
    void Start ()
    {
        // Versus-opponent is the default when nothing is stored; Start applies both saved choices
        // so the panel shows the last selection.
        Current_Match_Type = PlayerPrefs.GetInt("Match_Type", 1);
        Set_Match_Type(Current_Match_Type);

        Current_Time_Number = PlayerPrefs.GetInt("Current_Time_Number", 0);
        Set_Time_Number(Current_Time_Number);
	}

    /// <summary>
    /// Type 1 becomes 0, and any other value becomes 1; the result is saved before the panel is
    /// redrawn.
    /// </summary>
    public void Change_MatcH_Type()
    {
        if(Current_Match_Type == 1)
        {
            Current_Match_Type = 0;
        }
        else
        {
            Current_Match_Type = 1;
        }

        PlayerPrefs.SetInt("Match_Type", Current_Match_Type);
        PlayerPrefs.Save();

        Set_Match_Type(Current_Match_Type);
    }

    /// <summary>
    /// Only type 1 shows the time panel; every other value shows the practice sprite and texts and
    /// hides it.
    /// </summary>
    void Set_Match_Type(int MT)
    {
        if(MT == 1)
        {
            Im_Match_Type.sprite = Sprite_Vs_Opponents;
            T_Match_Type.text = "Vs Opponents";
            T_Description.text = Des_Vs_Opponents;

            Panel_Match_Time.SetActive(true);

        }
        else
        {
            Im_Match_Type.sprite = Sprite_Practice;
            T_Match_Type.text = "Practice Match";
            T_Description.text = Des_Practice;

            Panel_Match_Time.SetActive(false);
        }
    }

    public void On_Click_Main_Menu()
    {
        Panel_Mode_Selection.SetActive(false);
        Panel_Main_Menu.SetActive(true);
    }
    public int Opponent_Cloth_Number;
    public void On_Click_Play()
    {

        // Advances the opponent kit through 1 to 5, skipping the player's kit. Example: stored 2,
        // player 3 gives 3, which equals the player, so 4. Example: stored 5, player 1 gives 6,
        // which wraps to 1, equals the player, so 2.
        Opponent_Cloth_Number = PlayerPrefs.GetInt("Opponent_Cloth_Type", 1);
        Opponent_Cloth_Number++;
        if (Opponent_Cloth_Number == PlayerPrefs.GetInt("Player_Cloth_Type", 1))
            Opponent_Cloth_Number++;
        if (Opponent_Cloth_Number == 6)
            Opponent_Cloth_Number = 1;
        if (Opponent_Cloth_Number == PlayerPrefs.GetInt("Player_Cloth_Type", 1))
            Opponent_Cloth_Number++;
        PlayerPrefs.SetInt("Opponent_Cloth_Type", Opponent_Cloth_Number);

        // This Save also writes out the reward and time keys set by Set_Time_Number, which does
        // not call Save itself.
        PlayerPrefs.Save();

        Ad.Hide_Banner();
        Loading_Screen.SetActive(true);

        // Scene 2 for versus-opponent, scene 3 for practice, loaded at once with no delay.
        if (Current_Match_Type == 1)
        {
            Application.LoadLevel(2);
        }
        else
        {

            Application.LoadLevel(3);
        }
    }

    public void On_Next_Time_Number()
    {
        Current_Time_Number += 1;

        // Example with three options: index 2 becomes 3, which equals the count, so it wraps to 0.
        if(Current_Time_Number == Rewards_Win.Count)
        {
            Current_Time_Number = 0;
        }

        Set_Time_Number(Current_Time_Number);
    }

    public void On_Remove_Ads()
    {
        GameObject.Find("IAP").GetComponent<OpenIABTest>().BuyNoAds();
    }


    public void On_Previous_Time_Number()
    {
        Current_Time_Number -= 1;

        // Stepping below 0 wraps to the last index.
        if(Current_Time_Number < 0)
        {
            Current_Time_Number = Rewards_Win.Count - 1;
        }

        Set_Time_Number(Current_Time_Number);
    }

    /// <summary>
    /// N must be a valid index into all three lists; the win and lose rewards stored here are the
    /// values Pause_Menu reads when a match starts.
    /// </summary>
    void Set_Time_Number(int N)
    {
        PlayerPrefs.SetInt("Reward_Win", Rewards_Win[N]);
        PlayerPrefs.SetInt("Reward_Lose", Rewards_Lose[N]);
        PlayerPrefs.SetInt("Current_Match_Time", Match_Time[N]);
        PlayerPrefs.SetInt("Current_Time_Number", N);

        T_Lose_Reward.text = "Reward On Lose \n $" + Rewards_Lose[N];
        T_Win_Reward.text = "Reward On Win \n $" + Rewards_Win[N];
        T_Match_Time.text = "Time : " + Match_Time[N] + " Seconds";
    }
}
