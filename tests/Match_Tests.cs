/*
 * Checks the match and practice scenes through the host. Each test starts from the splash with
 * cleared preferences, sets scores, time left or saved choices directly, runs frames and presses
 * buttons, then reads shown texts, saved preferences, the time scale and the scene index. Scores
 * are plain fields of the gameplay stub, so goals are set rather than played.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Game;

public class Match_Tests
{
	// Starts a match, lets the start-up interstitial pass and sets the score with the time left.
	static Game_Manager Play(int player, int opponent, float time_left, params (string key, int value)[] prefs)
	{
		Start(2, prefs);
		// Two seconds outlast the start-up interstitial, which holds the time scale at 0.01 until
		// then.
		Host.Wait(2);
		InGameState state = Find<InGameState>();
		state.score_local = player;
		state.score_visiting = opponent;
		Game_Manager game = Find<Game_Manager>();
		game.Match_Time = time_left;
		return game;
	}

	[Fact]
	public void Clock_Runs_Only_In_Play_And_Takes_Added_Time()
	{
		Game_Manager game = Play(0, 0, 30);
		Host.Wait(1);
		// 30 seconds less one second of play gives 29. The next second under Goal takes nothing
		// off, so adding 10 gives 39.
		Assert.Equal(29, game.Match_Time, 2);
		Find<InGameState>().state = InGameState.State.Goal;
		Host.Wait(1);
		Host.Click("Add_Time", 10);
		Host.Wait(0.1f);
		Assert.Equal(39, game.Match_Time, 2);
		Assert.Equal("Time : 39", Text("T_Time"));
	}

	[Theory]
	[InlineData(2, 0, "Contratulations ! You Won !", 800)]
	[InlineData(0, 1, "Sorry ! You Lose !", 300)]
	[InlineData(1, 1, "Oops ! Match Draw !", 300)]
	public void Match_End_Pays_The_Reward_Onto_Saved_Money_And_Stops_The_Players(int player, int opponent, string result, int reward)
	{
		Game_Manager game = Play(player, opponent, 0.1f, ("Current_Money", 1000));
		// With no video ready, the result is expected at once, even for the draw, which otherwise
		// stops at the extra-time prompt.
		Advertisement.ready = false;
		Host.Wait(0.2f);
		Assert.Equal(result, Text("T_Win_Lose"));
		// For the win, 1000 saved plus the 800 reward gives 1800, both shown and saved.
		Assert.Equal(("You Earned : $" + reward, "You Have : $" + (1000 + reward)), (Text("T_You_Earned"), Text("T_You_Have")));
		Assert.Equal(1000 + reward, Pref("Current_Money"));
		Assert.All(game.Players, p => Assert.False(p.enabled));
		Assert.False(game.enabled);
	}

	[Fact]
	public void A_Won_Match_Of_A_New_User_Keeps_The_Starting_Money()
	{
		Play(1, 0, 0.1f);
		Host.Wait(0.2f);
		// 1100 is 300 plus the 800 win reward.
		Assert.Equal(("You Earned : $800", "You Have : $1100"), (Text("T_You_Earned"), Text("T_You_Have")));
	}

	[Fact]
	public void Overlay_Pulses_In_The_Last_Seconds_Only_While_Not_Ahead()
	{
		Play(0, 0, 3.5f);
		// 3.5 seconds less 0.5 leaves 3, inside the closing seconds. At a level score the overlay
		// is shown; once ahead it hides, and once behind it shows again.
		Host.Wait(0.5f);
		Assert.True(Shown("Im_Overlay"));
		Assert.True(Find<Game_Manager>().Im_Overlay.color.a > 0.05f);
		Find<InGameState>().score_local = 1;
		Host.Wait(0.1f);
		Assert.False(Shown("Im_Overlay"));
		Find<InGameState>().score_visiting = 2;
		Host.Wait(0.1f);
		Assert.True(Shown("Im_Overlay"));
	}

	[Fact]
	public void Declining_The_Extra_Time_Video_After_A_Draw_Ends_As_A_Loss()
	{
		Game_Manager game = Play(1, 1, 0.1f);
		Host.Wait(0.2f);
		Assert.True(Shown("Panel_Ad_Prompt"));
		// IM_Draw is the blank sprite that Host.Wire made for that field, named after it.
		Assert.Equal("IM_Draw", game.IM_Prompt.sprite.name);
		Host.Click("On_Ad_No");
		Assert.False(Shown("Panel_Ad_Prompt"));
		Assert.Equal("Sorry ! You Lose !", Text("T_Win_Lose"));
	}

	[Fact]
	public void Watching_The_Video_Restarts_The_Match_With_22_Seconds_And_The_Scores()
	{
		Game_Manager game = Play(1, 2, 0.1f);
		Host.Wait(0.2f);
		Assert.Equal("IM_Lose", game.IM_Prompt.sprite.name);
		Host.Click("On_Ad_Yes");
		Assert.True(Shown("Panel_Ad_Success"));
		Host.Click("On_Ad_OK");
		Host.Wait(0.2f);
		InGameState state = Find<InGameState>();
		// After the stub's finished video, the match reloads with 22 seconds and the old scores,
		// and the saved extra-time values read 0 again.
		Assert.Equal((2, 22f, 1, 2), (Application.loadedLevel, Find<Game_Manager>().Match_Time, state.score_local, state.score_visiting));
		Assert.Equal((0, 0, 0), (Pref("Is_Extra_Time"), Pref("Player_Score"), Pref("Opponent_Score")));
	}

	[Fact]
	public void Pause_Freezes_Time_Resume_Undoes_It_And_Restart_Reloads()
	{
		Play(0, 0, 30);
		Host.Click("On_Click_Pause");
		Assert.Equal((0f, true, false), (Time.timeScale, Shown("Panel_Pause"), Shown("Panel_In_Game")));
		Host.Click("On_Click_Resume");
		Assert.Equal((1f, false, true), (Time.timeScale, Shown("Panel_Pause"), Shown("Panel_In_Game")));
		Host.Click("On_Click_Pause");
		Host.Click("On_Click_Restart");
		// The 0.3 seconds let the restart reload; the fresh match has 60 seconds.
		Host.Wait(0.3f);
		Assert.Equal(60, Find<Game_Manager>().Match_Time, 1);
	}

	[Theory]
	[InlineData("On_Click_Main_Menu", 1)]
	[InlineData("On_Click_Store", 4)]
	public void Pause_Menu_Opens_Its_Scene_After_A_Second(string button, int scene)
	{
		Start(3);
		Host.Click("On_Click_Pause");
		Host.Click(button);
		// The time scale is back at 1 before the delay starts, which matters because the delayed
		// load counts scaled time.
		Assert.Equal(1f, Time.timeScale);
		Loads_After(1, 3, scene);
	}

	[Fact]
	public void Saved_Choices_Reach_The_Match()
	{
		// Environment 3 is expected to give Skybox_Night and the 0.5 night intensity that
		// Host.Environment sets, and quality 0 the normal ground.
		Start(2, ("Environment_Type", 3), ("Ball_Type", 4), ("Player_Cloth_Type", 2), ("Opponent_Cloth_Type", 5), ("Stadium_Type", 3), ("Quality_Level", 0));
		Host.Wait(2);
		Set_Values values = Find<Set_Values>();
		Assert.Equal(("Skybox_Night", 0.5f, false), (RenderSettings.skybox.name, values.Direction_Light.intensity, values.Flare_Obj.activeSelf));
		Assert.Equal(values.Ambient_Night, RenderSettings.ambientLight);
		Assert.Equal("T_Ball_4", values.Ball.GetComponent<Renderer>().sharedMaterial.mainTexture.name);
		Assert.Equal("T_Cloth_2", values.Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture.name);
		Assert.Equal("T_Cloth_5", values.Opponents.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture.name);
		Assert.Equal((false, true), (values.Ground_Reflective.activeSelf, values.Ground_Normal.activeSelf));
		Assert.Equal("T_Ground_3", values.Ground_Normal.GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal("T_Stadium_3", values.Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture.name);
		Assert.Equal("T_Line_3", values.Ground_Lines.GetComponent<Renderer>().sharedMaterial.mainTexture.name);
	}

	[Fact]
	public void Interstitial_Shows_At_Match_Start_But_Not_On_Extra_Time()
	{
		Start(2);
		Assert.Equal(0.01f, Time.timeScale);
		Assert.True(Printed("Interstitial shown") && Shown("black_panel"));
		Host.Wait(2);
		Assert.Equal((1f, false), (Time.timeScale, Shown("black_panel")));
		// Start swaps in a new log, so only the second start's output is searched.
		Start(2, ("Is_Extra_Time", 1));
		Assert.False(Printed("Interstitial shown"));
	}

	[Fact]
	public void Shoot_And_Pass_Buttons_Set_The_Ball_Flags()
	{
		Start(3);
		Sphere ball = Find<Sphere>();
		Host.Click("On_Button_Click");
		Host.Click("On_Button_Press");
		Assert.True(ball.shootButtonEnded && ball.passButtonEnded);
		Host.Click("On_Button_Release");
		Assert.False(ball.passButtonEnded);
	}
}
