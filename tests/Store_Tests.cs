/*
 * Drives the store scene (index 4) through the Game harness and checks buying, selecting and
 * browsing items, switching settings panels, choosing graphics quality and the two paid purchases,
 * unlock all and remove ads. Item purchases are paid in game money, with starting money of 300,
 * and are saved as Purchased_<item>_<n> preferences, where 1 means owned and -1 not owned. The
 * paid purchases only succeed when GoogleIAB.paid is set before the click; otherwise the purchase
 * fails and no preference changes. Several tests reload scenes to check that the saved choices are
 * read back by the store, the menu and the match.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Store_Tests
{
	[Fact]
	public void Buying_Takes_The_Price_Only_With_Enough_Money_And_Select_Saves_The_Choice()
	{
		Start(4);
		Host.Click("Next_Ball");
		// Ball 2 costs 150 and is not yet owned, so only the buy button is shown.
		Assert.Equal(("Price : $150", true, false), (Text("T_Price_Ball"), Shown("Button_Buy_Ball"), Shown("Button_Select_Ball")));
		Host.Click("On_Click_Buy_Ball");
		// 300 minus 150 leaves 150, and ball 2 is recorded as owned.
		Assert.Equal((150, 1), (Pref("Current_Money"), Pref("Purchased_Ball_2")));
		Assert.Equal(("", false, true), (Text("T_Price_Ball"), Shown("Button_Buy_Ball"), Shown("Button_Select_Ball")));
		Host.Click("On_Click_Select_Ball");
		Assert.Equal((2, "Selected"), (Pref("Ball_Type"), Text("T_Price_Ball")));
		Host.Click("Next_Ball");
		Host.Click("On_Click_Buy_Ball");
		// Ball 3 costs more than the 150 left, so money, ownership and the buy button stay
		// unchanged.
		Assert.Equal((150, -1, true), (Pref("Current_Money"), Pref("Purchased_Ball_3"), Shown("Button_Buy_Ball")));
		// The money label is refreshed after a short delay rather than at once.
		Host.Wait(0.1f);
		Assert.Equal("You Have : $150", Text("T_Money"));
	}

	[Fact]
	public void Browsing_Wraps_Settings_Panels_Switch_And_Main_Menu_Opens()
	{
		Start(4);
		Host.Click("Switch_Settings");
		Assert.Equal(("Environment & Stadium", false, true), (Text("T_Settings_Type"), Shown("Panel_Setting_1"), Shown("Panel_Setting_2")));
		// Stepping back from stadium 1 wraps to stadium 5, and stepping forward returns to 1.
		Host.Click("Previous_Stadium");
		Assert.Equal("Stadium : \n5", Text("T_Stadium"));
		Host.Click("Next_Stadium");
		Assert.Equal("Stadium : \n1", Text("T_Stadium"));
		Host.Click("Previous_Environment");
		// Stepping back from the first environment wraps to the last one, which costs 600.
		Assert.Equal(("Environment \n Overcast", "Price : $600"), (Text("T_Environment"), Text("T_Price_Environment")));
		Host.Click("Switch_Settings");
		Assert.Equal(("Player & Ball", true, false), (Text("T_Settings_Type"), Shown("Panel_Setting_1"), Shown("Panel_Setting_2")));
		Host.Click("On_Click_Main_Menu");
		Host.Wait(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Item_1_Reads_Empty_When_Owned_But_Not_Chosen()
	{
		// Item 2 of each kind is owned and chosen, so its price label reads Selected.
		Start(4, ("Purchased_Ball_2", 1), ("Ball_Type", 2), ("Purchased_Stadium_2", 1), ("Stadium_Type", 2),
			("Purchased_Player_2", 1), ("Player_Cloth_Type", 2), ("Purchased_Environment_2", 1), ("Environment_Type", 2));
		Assert.Equal("Selected", Text("T_Price_Ball"));
		foreach (string method in new[] { "Previous_Ball", "Previous_Player_Cloth", "Switch_Settings", "Previous_Stadium", "Previous_Environment" }) Host.Click(method);
		// Item 1 needs no purchase, but since it is not the chosen item its price label is empty
		// and its select button is shown.
		Assert.Equal(("", "", "", ""), (Text("T_Price_Ball"), Text("T_Price_Stadium"), Text("T_Price_Player"), Text("T_Price_Environment")));
		Assert.True(Shown("Button_Select_Ball") && Shown("Button_Select_Stadium") && Shown("Button_Select_Player") && Shown("Button_Select_Environment"));
	}

	[Fact]
	public void Quality_Choice_Is_Saved_And_Reaches_The_Match()
	{
		Start(4);
		Host.Click("Swap_GFX");
		// Quality 0 swaps the reflective ground for the normal one.
		Assert.Equal((0, false, true), (Pref("Quality_Level"), Shown("Ground_Reflective"), Shown("Ground_Normal")));
		Host.Load(4);
		Assert.True(Shown("Button_Quality_Low"));
		// The match scene reads the saved quality and shows the normal ground after a short delay.
		Host.Load(3);
		Host.Wait(0.1f);
		Assert.Equal((false, true), (Shown("Ground_Reflective"), Shown("Ground_Normal")));
	}

	[Fact]
	public void Unpaid_Purchases_Change_Nothing()
	{
		Start(4);
		Host.Click("On_Click_Purchase_All");
		Host.Click("On_Click_Remove_Ads");
		// Without payment both purchases fail and log the declined product.
		Assert.True(Printed("Purchase failed: Payment of basketballslamsohotunlockall declined"));
		Assert.Equal((-1, -1, -1), (Pref("Purchase_All"), Pref("Purchase_No_Ads"), Pref("Purchased_Ball_5")));
		Assert.True(Shown("Button_Purchase_All") && Shown("Button_Remove_Ads") && !Ad.adsBought);
	}

	[Fact]
	public void Paid_Unlock_All_Owns_Every_Item_And_Hides_Its_Buttons()
	{
		Start(4);
		GoogleIAB.paid = true;
		Host.Click("On_Click_Purchase_All");
		Assert.Equal(1, Pref("Purchase_All"));
		// Unlock all marks items 2 to 5 of ball, stadium and player as owned.
		foreach (string item in new[] { "Ball", "Stadium", "Player" })
			for (int n = 2; n <= 5; n++) Assert.Equal(1, Pref("Purchased_" + item + "_" + n));
		// Environment 4 is checked as owned too.
		Assert.Equal(1, Pref("Purchased_Environment_4"));
		Host.Click("Next_Ball");
		Assert.False(Shown("Button_Purchase_All") || Shown("Button_Buy_Ball"));
		// The unlock is read back from preferences on reload, so its button stays hidden.
		Host.Load(4);
		Assert.False(Shown("Button_Purchase_All"));
	}

	[Fact]
	public void Paid_Remove_Ads_Hides_Banner_Stops_Interstitials_And_Hides_Its_Buttons_Also_On_The_Next_Start()
	{
		Start(1);
		GoogleIAB.paid = true;
		Host.Click("On_Remove_Ads_Click");
		Assert.Equal(1, Pref("Purchase_No_Ads"));
		Assert.EndsWith("Banner hidden", Log.ToString().Trim());
		Assert.False(Shown("Button_Remove_Ads") || Shown("Button_Remove_Ads_Mode"));
		// These flags are cleared to match a fresh start, so the reloads below must restore them
		// from the saved purchase.
		Ad.adsBought = false;
		Ad.bannerView = null;
		Host.Load(0);
		Host.Load(1);
		// After the splash and menu reload the ads flag is set again from the saved purchase, and
		// no banner is created.
		Assert.True(Ad.adsBought && Ad.bannerView == null);
		Assert.False(Shown("Button_Remove_Ads") || Shown("Button_Remove_Ads_Mode"));
		Host.Load(2);
		// Scene 2 logs that it skips the interstitial because No Ads was bought.
		Assert.True(Printed("Interstitial Will not show. No Ads is purchased"));
		Assert.False(Shown("Button_No_Ads"));
	}
}
