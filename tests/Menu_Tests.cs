/*
 * Drives the splash, main menu, mode selection and match scenes through the shared Game harness,
 * clicking UI handlers by method name and checking the results through saved preferences, shown
 * objects, label text and printed log lines. Each test begins with Start, which loads a scene
 * index with optional preference pairs already set, and then advances simulated time with
 * Host.Wait or switches scenes with Host.Load. The expected values in these tests are the only
 * record here of defaults such as starting money, match rewards and kit order.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Menu_Tests
{
	[Fact]
	public void Splash_Opens_The_Main_Menu_After_Its_Duration_With_Ads_And_Billing_Set_Up()
	{
		// Scene 0 is the splash, and its ad and billing setup is expected to be logged during
		// load.
		Start(0);
		Assert.True(Printed("Banner loaded") && Printed("Banner shown") && Printed("Interstitial loaded"));
		Assert.True(Printed("Billing initialised with key YOUR_GOOGLE_PLAY_LICENSE_KEY"));
		// The splash waits 3 seconds and then opens scene 1, the main menu.
		Loads_After(3, 0, 1);
	}

	[Fact]
	public void Load_Menu_Hides_The_Banner_And_Loads_The_Menu_After_A_Second()
	{
		Start(0);
		Host.Click("Load_Menu");
		// The banner must be the last thing logged, so hiding it comes after every other logged
		// step of the click.
		Assert.EndsWith("Banner hidden", Log.ToString().Trim());
		Assert.True(Shown("Loading_Screen"));
		Loads_After(1, 0, 1);
	}

	[Fact]
	public void Main_Menu_Clears_Extra_Time_Shows_Modes_Quits_And_Opens_The_Store()
	{
		// The leftover match state is seeded so that opening the main menu can be seen to reset
		// all three values to 0.
		Start(1, ("Is_Extra_Time", 1), ("Player_Score", 3), ("Opponent_Score", 4));
		Assert.Equal((0, 0, 0), (Pref("Is_Extra_Time"), Pref("Player_Score"), Pref("Opponent_Score")));
		Assert.False(Shown("Panel_Mode_Selection"));
		Host.Click("On_Exit_Click");
		Assert.True(Host.Quit);
		// Quitting only sets a flag on the host, so it is cleared here before the test goes on in
		// the same scene.
		Host.Quit = false;
		Host.Click("On_Play_Click");
		Assert.True(Shown("Panel_Mode_Selection"));
		Assert.False(Shown("Panel_Main_Menu"));
		Host.Click("On_Click_Main_Menu");
		Host.Click("On_Store_Click");
		// The store click is expected to open scene 4 after a one second loading delay.
		Loads_After(1, 1, 4);
	}

	[Fact]
	public void Match_Type_Toggles_And_Time_Choice_Wraps_Both_Ways()
	{
		Start(1);
		Host.Click("On_Play_Click");
		Host.Click("Change_MatcH_Type");
		// Practice matches hide the time panel and save Match_Type as 0; a second click restores
		// 1.
		Assert.Equal(("Practice Match", false, 0), (Text("T_Match_Type"), Shown("Panel_Match_Time"), Pref("Match_Type")));
		Host.Click("Change_MatcH_Type");
		Assert.Equal(("Vs Opponents", true, 1), (Text("T_Match_Type"), Shown("Panel_Match_Time"), Pref("Match_Type")));
		Host.Click("On_Previous_Time_Number");
		// Stepping back from time choice 0 wraps to the last choice: 120 seconds paying 1600 for a
		// win and 600 for a loss.
		Assert.Equal((1600, 600, 120), (Pref("Reward_Win"), Pref("Reward_Lose"), Pref("Current_Match_Time")));
		Assert.Equal("Time : 120 Seconds", Text("T_Match_Time"));
		Host.Click("On_Next_Time_Number");
		// Stepping forward from the last choice wraps to choice 0: 60 seconds, 800 and 300.
		Assert.Equal((800, 300, 60, 0), (Pref("Reward_Win"), Pref("Reward_Lose"), Pref("Current_Match_Time"), Pref("Current_Time_Number")));
	}

	[Theory]
	[InlineData(4, 5, 1, 1, 2)]
	[InlineData(5, 1, 0, 2, 3)]
	[InlineData(2, 3, 1, 4, 2)]
	public void Play_Gives_The_Opponent_The_Next_Kit_Past_The_Players_And_Opens_The_Mode(int opponent, int player, int type, int next, int scene)
	{
		Start(1, ("Opponent_Cloth_Type", opponent), ("Player_Cloth_Type", player), ("Match_Type", type));
		Host.Click("On_Play_Click");
		Host.Click("On_Click_Play");
		Assert.Equal(next, Pref("Opponent_Cloth_Type"));
		// The scene change is delayed, so a short wait is needed before the loaded level is
		// checked.
		Host.Wait(0.1f);
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void Audio_Toggle_Sets_Volume_And_Sprite_And_Is_Kept_On_Reload()
	{
		Start(1);
		Assert.Equal((1f, "Audio_ON"), (AudioListener.volume, Find<Audio_Manager>().Image_Button.sprite.name));
		Host.Click("Switch_Audio_Status");
		Assert.Equal((0f, "Audio_OFF"), (AudioListener.volume, Find<Audio_Manager>().Image_Button.sprite.name));
		// Reloading the menu must read the saved audio state back rather than reset it to on.
		Host.Load(1);
		Assert.Equal((0f, "Audio_OFF"), (AudioListener.volume, Find<Audio_Manager>().Image_Button.sprite.name));
	}

	[Fact]
	public void Add_Money_Updates_Label_And_Saved_Money()
	{
		Start(1);
		// Starting money is 300, so adding 50 shows and saves 350.
		Host.Click("Add_Money", 50);
		Assert.Equal(("You Have : $350", 350), (Text("T_Money"), Pref("Current_Money")));
	}

	[Fact]
	public void Analytics_Logs_Screens_And_Events_And_More_Games_Opens_The_Store_Page()
	{
		Start(1);
		Assert.True(Printed("Analytics screen: Main_Menu"));
		Host.Click("OnMoreGames_Click");
		Assert.True(Printed("Opening https://play.google.com/store/apps/developer?id=Example+Studio"));
		Assert.True(Printed("Analytics event: Button Hit / More Games"));
		// Scene 3 is a match scene; its pause button logs its own analytics event.
		Host.Load(3);
		Host.Click("On_Click_Pause");
		Assert.True(Printed("Analytics event: Button Hit / Pause"));
	}

	[Fact]
	public void Decoration_Scrolls_Rotates_Times_And_Keeps_The_Screen_On()
	{
		Start(1);
		Material banner = GameObject.Find("Sample_Obj").GetComponent<Renderer>().sharedMaterial;
		Transform turning = GameObject.Find("Rotate_Object").transform;
		// The texture offset stays at 0 until about 2 seconds have passed, and then scrolls below
		// -0.5 within the next second.
		Host.Wait(1.9f);
		Assert.Equal(0f, banner.mainTextureOffset.y);
		float angle = turning.eulerAngles.y;
		Host.Wait(1);
		Assert.InRange(banner.mainTextureOffset.y, -0.99f, -0.5f);
		// The rotating object turns 30 degrees about y per second, checked to two decimals.
		Assert.Equal(angle + 30, turning.eulerAngles.y, 2);
		Host.Load(3);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Host.Wait(1);
		string timer = Text("T_Timer");
		Assert.Equal(1f, float.Parse(timer), 1);
		Host.Click("On_Click_Pause");
		Host.Wait(1);
		// Pausing freezes the match timer, so its text matches the value read before the pause.
		Assert.Equal(timer, Text("T_Timer"));
	}
}
