/*
 * Runs the match clock and scoreboard from the scene's InGameState and flashes a warning overlay
 * in the last seconds while the player is not ahead. At time-out it freezes the players and
 * reports a win, draw or loss. On a draw or loss with a Unity Ads video ready, it offers an ad
 * instead. On_Ad_OK saves both scores with an extra-time flag and restarts, and Start then
 * restores those scores with a 22-second clock.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class Game_Manager : MonoBehaviour {
	
	public Pause_Menu PM;
	
	public Text T_Time , T_Score_Player , T_Score_Opponent , T_Current_Money;
	
	public List<Player> Players ;
	public Camera Cam_Main;
	public GameObject Cam_Rotate;
	
	InGameState inGame;
	
	public float Match_Time;
	
	public GameObject Panel_Ad_Prompt , Panel_Ad_Success;
	
	public GameObject Triggers;
	
	public Image Im_Overlay;
	public Color Trans_Min , Trans_Max;
	public float Fading_Speed;
	Color Target_Color;
	
	public Image IM_Prompt;
	public Sprite IM_Lose , IM_Draw;
	

	// Use this for initialization
	void Start () {
	
		inGame = FindObjectOfType(typeof(InGameState)) as InGameState;
		
		// Falls back to 300 when no money has been saved.
		T_Current_Money.text = "You Have : $"+PlayerPrefs.GetInt("Current_Money",300).ToString();
		
		Cam_Rotate.SetActive (false);
		
		// The flag and saved scores are reset as soon as they are read, so a later restart gives a
		// normal match.
		if (PlayerPrefs.GetInt("Is_Extra_Time",0) == 1)
		{
			inGame.score_local = PlayerPrefs.GetInt("Player_Score",0);
			inGame.score_visiting = PlayerPrefs.GetInt("Opponent_Score",0);
			
			Match_Time = 22;
			
			PlayerPrefs.SetInt("Is_Extra_Time",0);
			PlayerPrefs.SetInt("Player_Score",0);
			PlayerPrefs.SetInt("Opponent_Score",0);
			PlayerPrefs.Save();
			
			
		}else {
		Match_Time = PlayerPrefs.GetInt("Current_Match_Time",60);
		}
		
		// The ad panels are optional, and both are hidden only when the prompt panel is assigned.
		if (Panel_Ad_Prompt)
		{
			Panel_Ad_Prompt.SetActive(false); Panel_Ad_Success.SetActive(false);
		}
		
		Im_Overlay.color = Trans_Min;
		Target_Color = Trans_Min ;
		

	
	}
	
	public void Add_Time(int T) {
		Match_Time = Match_Time+T;
	}
	// Update is called once per frame
	void Update () {
		
		if (inGame.state == InGameState.State.Play) 
		{
			// The clock runs only in the Play state and may drop below zero in one frame.
			Match_Time = Match_Time - Time.deltaTime;
		}
		
		// The cast truncates, so 3.7 seconds shows as 3.
		T_Time.text = "Time : " + (int)Match_Time;
		T_Score_Player.text = "Player : "+ inGame.score_local;
		T_Score_Opponent.text = inGame.score_visiting + " : Opponent";
		
		// In the last 4 seconds while tied or behind, the alpha ping-pongs: the target flips to
		// Trans_Max below 0.05 and back to Trans_Min above 0.55. Both colors' alphas must lie past
		// those thresholds for the flashing to continue.
		if (Match_Time > 0  &&  Match_Time < 4)
		{
			if (inGame.score_local <= inGame.score_visiting)
			{
				Im_Overlay.gameObject.SetActive(true);
				if (Im_Overlay.color.a < 0.05f) { Target_Color = Trans_Max;}
				else if (Im_Overlay.color.a > 0.55f)  {Target_Color = Trans_Min;}

				
				Im_Overlay.color = Color.Lerp (Im_Overlay.color , Target_Color , Fading_Speed * Time.deltaTime);
			}else {	Im_Overlay.color = Trans_Min;
				Target_Color = Trans_Min;
				Im_Overlay.gameObject.SetActive(false);}
			
		}
		
		if (Match_Time <= 0 )
		{
			Im_Overlay.gameObject.SetActive(false);
			
			// Disabling this component stops Update, so this end-of-match block runs only once.
			enabled = false;
			
			for (int i = 0 ; i<Players.Count ; i++)
			{
				Players[i].enabled = false;
				Players[i].GetComponent<Animation>().Play("idle");
			}
			

			if (Match_Time  <= 0)
			{
				if (inGame.score_local > inGame.score_visiting )
				{
					PM.On_Win();
				}
				else if (inGame.score_local == inGame.score_visiting)
				{
					// The prompt replaces the result screen; declining it goes through On_Ad_No,
					// which reports On_Lose for a draw too.
					if (UnityEngine.Advertisements.Advertisement.IsReady()) { IM_Prompt.sprite = IM_Draw ;Panel_Ad_Prompt.SetActive(true);}
					else {
						PM.On_Draw();
					}

				}
				else if (inGame.score_local < inGame.score_visiting)
				{
					if (UnityEngine.Advertisements.Advertisement.IsReady()) { IM_Prompt.sprite = IM_Lose ; Panel_Ad_Prompt.SetActive(true);}
					else {
						PM.On_Lose();
					}
				}
					
			}
			
			PM.Panel_In_Game.SetActive(false);
			Cam_Main.enabled = false;
			Cam_Rotate.SetActive(true);
			
			Triggers.SetActive(false);
		}
		

	}
	 
	public void On_Ad_No () {
		Panel_Ad_Prompt.SetActive (false);
		PM.On_Lose ();
	}
	 
	public void On_Ad_Yes () {
		
		// The result arrives later through On_Ad_Completed, which only shows the success panel.
		GetComponent<Video_Ad_InGame>().Show_Ad_For_Time();
		
	}
	
	public void On_Ad_Completed () {
		
		Panel_Ad_Success.SetActive(true);
		
	}
	
	public void On_Ad_OK () {
		
		// Start reads these keys on the restarted scene to resume with the current score.
		PlayerPrefs.SetInt("Is_Extra_Time",1);
		PlayerPrefs.SetInt("Player_Score",inGame.score_local);
		PlayerPrefs.SetInt("Opponent_Score",inGame.score_visiting);
		
		PlayerPrefs.Save();
		
		PM.On_Click_Restart();
	}
	
}
