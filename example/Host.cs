// Plays Unity's part for the game: registers the five scenes that the code loads by index, builds
// each one's objects as its Unity scene holds them, runs the frames and presses the buttons.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Every member is static, so the registries hold one scene at a time, and each load replaces them.
/// </summary>
public static class Host
{
	/// <summary>
	/// Wait turns seconds into whole frames, so Wait(2) runs 60 frames and Wait(0.1f) runs 3.
	/// </summary>
	public const float Frame = 1 / 30f;
	/// <summary>
	/// Set when the game calls Application.Quit. It ends Wait early and stops the example's command
	/// loop; tests reset it.
	/// </summary>
	public static bool Quit;

	// The loaded scene's objects and placeholder art, each shared by name, its scripts and its buttons.
	static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
	static readonly List<Component> scripts = new List<Component>();
	static readonly List<(string method, Component target, GameObject[] on)> buttons = new List<(string, Component, GameObject[])>();
	/// <summary>
	/// An empty `on` array makes All true, so such a button is always pressable. activeSelf checks
	/// each object alone, so a button inside a panel lists the panel too.
	/// </summary>
	static IEnumerable<(string method, Component target, GameObject[] on)> Pressable => buttons.Where(b => b.on.All(o => o.activeSelf));

	/// <summary>
	/// Indices follow the order of adding: Splash 0, Main_Menu 1, Match 2, Practice 3, Store 4, the
	/// numbers the tests load.
	/// </summary>
	static Host()
	{
		Application.quitting += () => Quit = true;
		SceneManager.AddScene("Splash", Scene(Build_Splash));
		SceneManager.AddScene("Main_Menu", Scene(Build_Main_Menu));
		SceneManager.AddScene("Match", Scene(Build_Match));
		SceneManager.AddScene("Practice", Scene(Build_Practice));
		SceneManager.AddScene("Store", Scene(Build_Store));
	}

	/// <summary>
	/// LoadScene only records the index. The frame runs the old scene once, then at its end builds
	/// the new one and sends Awake, OnEnable and Start, so on return the scene has had no Update.
	/// </summary>
	public static void Load(int scene)
	{
		SceneManager.LoadScene(scene);
		SceneManager.RunFrame(Frame);
	}

	public static void Wait(float seconds)
	{
		// Each frame advances game time by Frame times Time.timeScale, so at a scale of 0 frames
		// run but no time passes.
		for (int i = (int)Math.Round(seconds / Frame); i > 0 && !Quit; i--) SceneManager.RunFrame(Frame);
	}

	// Presses the first visible button that calls the method; a hidden button does nothing.
	public static void Click(string method, int number = 0)
	{
		// The search follows the order of registration. With no match, FirstOrDefault gives a
		// tuple whose target is null.
		var button = Pressable.FirstOrDefault(b => b.method == method);
		if (button.target == null)
		{
			Console.WriteLine("No visible button calls " + method);
			return;
		}
		// Only public methods are found. One with parameters receives the number as its single
		// argument, so a click on Add_Time with 10 passes 10.
		MethodInfo m = button.target.GetType().GetMethod(method);
		m.Invoke(button.target, m.GetParameters().Length == 0 ? null : new object[] { number });
	}

	// Sets a public instance field of a component of the object, as the Inspector does.
	public static void Set(string obj, string field, string value)
	{
		// An unknown object name throws from the lookup. Components are tried in the order they
		// were added, Transform first, and the first with the field takes the value.
		foreach (Component c in objects[obj].GetComponents<Component>())
		{
			FieldInfo f = c.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
			if (f == null) continue;
			// Enums are parsed by member name and other types are converted with the invariant
			// culture, so "0.5" reads alike on any locale.
			f.SetValue(c, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value) : Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
			return;
		}
		Console.WriteLine(obj + " has no field " + field);
	}

	public static void Show()
	{
		Console.WriteLine("Scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		foreach (GameObject o in objects.Values.Where(o => o.activeSelf))
		{
			Text text = o.GetComponent<Text>();
			Image image = o.GetComponent<Image>();
			// A missing Text or Image tests false through Object's bool conversion, and line
			// breaks print as \n to keep one line per object.
			Console.WriteLine("  " + o.name + (text ? ": " + text.text?.Replace("\n", "\\n") : "") + (image && image.sprite ? " [" + image.sprite.name + "]" : ""));
		}
		Console.WriteLine("  Buttons: " + string.Join(", ", Pressable.Select(b => b.method).Distinct()));
	}

	/// <summary>
	/// The registries are static, so each build first empties them; otherwise Obj would return the
	/// unloaded scene's objects, which are already marked destroyed.
	/// </summary>
	static Action Scene(Action build)
	{
		return () =>
		{
			objects.Clear();
			assets.Clear();
			scripts.Clear();
			buttons.Clear();
			build();
		};
	}

	static void Build_Splash()
	{
		Add<Splash_Wait_Time>("Splash_Wait_Time").Duration = 3;
		Buttons(Add<Load_Main_Menu>("Load_Main_Menu"), "", "Load_Menu");
		Add<Ad>("Ad");
		Add<InitializeIAP>("InitializeIAP");
		Add<GoogleIABEventListener>("InitializeIAP");
		Add<AnalyticsCode>("AnalyticsCode");
		Add<Never_Sleep>("Never_Sleep");
		Wire();
	}

	static void Build_Main_Menu()
	{
		Main_Menu menu = Add<Main_Menu>("Main_Menu");
		Buttons(menu, "Panel_Main_Menu", "On_Play_Click", "On_Store_Click", "On_Exit_Click");
		// Tied to the button's own object as well as the panel, so pressing stops once
		// Disable_All_No_Ads hides Button_Remove_Ads, which it gets by name below.
		Buttons(menu, "Panel_Main_Menu Button_Remove_Ads", "On_Remove_Ads_Click");
		Select_Match_Type mode = Add<Select_Match_Type>("Select_Match_Type");
		mode.Match_Time = new List<int> { 60, 90, 120 };
		mode.Rewards_Win = new List<int> { 800, 1200, 1600 };
		mode.Rewards_Lose = new List<int> { 300, 450, 600 };
		Buttons(mode, "Panel_Mode_Selection", "Change_MatcH_Type", "On_Click_Main_Menu", "On_Click_Play");
		Buttons(mode, "Panel_Mode_Selection Panel_Match_Time", "On_Next_Time_Number", "On_Previous_Time_Number");
		Buttons(mode, "Panel_Mode_Selection Button_Remove_Ads_Mode", "On_Remove_Ads");
		Buttons(Add<Audio_Manager>("Audio_Manager"), "", "Switch_Audio_Status");
		Obj("Audio_Manager").AddComponent<AudioSource>();
		Money_Manager money = Add<Money_Manager>("Money_Manager");
		money.Current_Money = 300;
		Buttons(money, "", "Add_Money");
		Buttons(Add<More_Games_Click>("More_Games_Click"), "", "OnMoreGames_Click");
		Add<AnalyticsCode>("AnalyticsCode");
		// Obj returns the same objects the remove-ads buttons are tied to.
		Add<Disable_All_No_Ads>("Disable_All_No_Ads").AB = new List<GameObject> { Obj("Button_Remove_Ads"), Obj("Button_Remove_Ads_Mode") };
		Add<OpenIABTest>("IAP");
		Add<Banner_Scroll>("Banner_Scroll").Speed = 2;
		Render<Renderer>("Sample_Obj");
		Add<Rotate_Object>("Rotate_Object").Speed = 30;
		Wire();
	}

	static void Build_Match()
	{
		Game_Manager game = Add<Game_Manager>("Game_Manager");
		// Placed on the Game_Manager's object because Video_Ad_InGame reaches it through its own
		// GetComponent.
		Add<Video_Ad_InGame>("Game_Manager");
		game.PM = Court();
		game.Trans_Min = new Color(1, 0, 0, 0);
		game.Trans_Max = new Color(1, 0, 0, 0.6f);
		game.Fading_Speed = 2;
		game.Players = new List<Player> { Team_Player("Player_1"), Team_Player("Player_2") };
		// These buttons call the Pause_Menu that Court returned, not the Game_Manager.
		Buttons(game.PM, "Panel_Win_Lose", "On_Click_Restart", "On_Click_Main_Menu", "On_Click_Store");
		Buttons(game, "Panel_Ad_Prompt", "On_Ad_No", "On_Ad_Yes");
		Buttons(game, "Panel_Ad_Success", "On_Ad_OK");
		Buttons(game, "", "Add_Time");
		Render<SkinnedMeshRenderer>("Opponents");
		Add<Show_Ad>("Show_Ad");
		Add<InGameState>("InGameState");
		Add<Disable_All_No_Ads>("Disable_All_No_Ads").AB = new List<GameObject> { Obj("Button_No_Ads") };
		Add<AnalyticsCode>("AnalyticsCode");
		Wire();
	}

	static void Build_Practice()
	{
		Court();
		Add<Simple_Timer>("Simple_Timer");
		// With these names in the empty list, Wire leaves the Panel_Win_Lose and Opponents fields
		// null.
		Wire("Panel_Win_Lose", "Opponents");
	}

	// What the match and the practice share: the pause menu, the court's looks, the ball's buttons.
	static Pause_Menu Court()
	{
		Pause_Menu pause = Add<Pause_Menu>("Pause_Menu");
		Buttons(pause, "Panel_In_Game", "On_Click_Pause");
		Buttons(pause, "Panel_Pause", "On_Click_Resume", "On_Click_Main_Menu", "On_Click_Restart", "On_Click_Store");
		Buttons(pause, "Button_No_Ads", "On_Click_No_Ads");
		Environment(Add<Set_Values>("Set_Values"));
		Render<Renderer>("Ball", "Ground_Reflective", "Ground_Normal", "Stadium", "Ground_Lines");
		Render<SkinnedMeshRenderer>("Players");
		Obj("Ball").tag = "Ball";
		Add<Sphere>("Sphere");
		Buttons(Add<Button_Throw>("Button_Throw"), "Panel_In_Game", "On_Button_Click");
		Buttons(Add<Pass_Button>("Pass_Button"), "Panel_In_Game", "On_Button_Press", "On_Button_Release");
		Add<OpenIABTest>("IAP");
		Add<Never_Sleep>("Never_Sleep");
		return pause;
	}

	static void Build_Store()
	{
		Store_Script store = Add<Store_Script>("Store_Script");
		Environment(store);
		// Each list's first two entries cost 0; environments have five entries, the others six.
		store.Price_Ball = new List<int> { 0, 0, 150, 250, 400, 600 };
		store.Price_Stadium = new List<int> { 0, 0, 300, 500, 800, 1000 };
		store.Price_Player = new List<int> { 0, 0, 200, 350, 500, 700 };
		store.Price_Environment = new List<int> { 0, 0, 200, 400, 600 };
		foreach (string item in new[] { "Ball", "Stadium", "Player", "Environment" })
		{
			// Each button needs both its panel and its own object shown, e.g. On_Click_Buy_Stadium
			// needs Panel_Setting_2 and Button_Buy_Stadium.
			string panel = item == "Ball" || item == "Player" ? "Panel_Setting_1 " : "Panel_Setting_2 ";
			Buttons(store, panel + "Button_Buy_" + item, "On_Click_Buy_" + item);
			Buttons(store, panel + "Button_Select_" + item, "On_Click_Select_" + item);
		}
		Buttons(store, "Panel_Setting_1", "Next_Ball", "Previous_Ball", "Next_Player_Cloth", "Previous_Player_Cloth");
		Buttons(store, "Panel_Setting_2", "Next_Stadium", "Previous_Stadium", "Next_Environment", "Previous_Environment");
		Buttons(store, "", "On_Click_Main_Menu", "Switch_Settings");
		Buttons(store, "Button_Quality_High", "Swap_GFX");
		Buttons(store, "Button_Quality_Low", "Swap_GFX");
		Buttons(store, "Button_Remove_Ads", "On_Click_Remove_Ads");
		Buttons(store, "Button_Purchase_All", "On_Click_Purchase_All");
		Render<Renderer>("Ball", "Ground_Reflective", "Ground_Normal", "Stadium", "Lines");
		Render<SkinnedMeshRenderer>("Players");
		Add<Disable_All_Unlock_All>("Disable_All_Unlock_All").AB = new List<GameObject> { Obj("Button_Purchase_All") };
		Add<Disable_All_No_Ads>("Disable_All_No_Ads").AB = new List<GameObject> { Obj("Button_Remove_Ads") };
		Add<OpenIABTest>("IAP");
		Add<AnalyticsCode>("AnalyticsCode");
		Wire();
	}

	// The light of each environment, as Set_Values and Store_Script both hold it.
	static void Environment(dynamic s)
	{
		s.Light_Day = new Color(1, 0.95f, 0.85f);
		s.Ambient_Day = new Color(0.6f, 0.6f, 0.6f);
		s.Intensity_Day = 1;
		s.Light_Evening = new Color(1, 0.6f, 0.4f);
		s.Ambient_Evening = new Color(0.5f, 0.4f, 0.3f);
		s.Intensity_Evening = 0.8f;
		s.Light_Night = new Color(0.5f, 0.6f, 1);
		s.Ambient_Night = new Color(0.1f, 0.1f, 0.2f);
		s.Intensity_Night = 0.5f;
		s.Light_Overcast = new Color(0.7f, 0.7f, 0.7f);
		s.Ambient_Overcast = new Color(0.4f, 0.4f, 0.4f);
		s.Intensity_Overcast = 0.6f;
	}

	static GameObject Obj(string name)
	{
		// Made on the first request and then shared by name, so button panels, wired fields and
		// Show all meet at one object.
		if (!objects.TryGetValue(name, out GameObject o)) objects[name] = o = new GameObject(name);
		return o;
	}

	static T Add<T>(string obj) where T : Component, new()
	{
		T script = Obj(obj).AddComponent<T>();
		// Only scripts listed here are wired; components added straight to an object are not
		// scanned.
		scripts.Add(script);
		return script;
	}

	static Player Team_Player(string name)
	{
		Obj(name).AddComponent<Animation>();
		return Obj(name).AddComponent<Player>();
	}

	static void Render<T>(params string[] names) where T : Renderer, new()
	{
		foreach (string name in names) Obj(name).AddComponent<T>().sharedMaterial = new Material { name = name };
	}

	// Adds the target's buttons for the methods, each pressable only while every object named in `on` is shown.
	static void Buttons(Component target, string on, params string[] methods)
	{
		// An empty string gives no objects; each other name is created if it is absent.
		GameObject[] tied = on.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Obj).ToArray();
		foreach (string method in methods) buttons.Add((method, target, tied));
	}

	// Gives each empty inspector field of the scripts the object or blank art named after the field;
	// the fields named are left empty, as the scene leaves them.
	static void Wire(params string[] empty)
	{
		foreach (Component script in scripts.ToArray())
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type t = f.FieldType;
				// Fields already set, fields in empty and fields not of a UnityEngine.Object type
				// are skipped, so numbers, colours and lists such as AB keep the builder's values.
				if (f.GetValue(script) != null || empty.Contains(f.Name) || !typeof(Object).IsAssignableFrom(t)) continue;
				if (t == typeof(GameObject)) f.SetValue(script, Obj(f.Name));
				else if (typeof(Component).IsAssignableFrom(t)) f.SetValue(script, Obj(f.Name).GetComponent(t) ?? Obj(f.Name).AddComponent(t));
				else
				{
					// Blank art named after the field is shared by that name within the scene; the
					// tests read these names back, such as Skybox_Night.
					if (!assets.TryGetValue(f.Name, out Object art))
					{
						assets[f.Name] = art = (Object)Activator.CreateInstance(t);
						art.name = f.Name;
					}
					f.SetValue(script, art);
				}
			}
	}
}
