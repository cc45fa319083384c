/*
 * Runs a store screen where the player browses and buys environments (four of them), balls,
 * stadiums and player clothing (five each), and previews each one on scene objects. Start loads
 * the saved choices, money and quality level from PlayerPrefs, then draws every panel. The Next_
 * and Previous_ buttons change a browsed type number. The matching Set_ method applies that number
 * to the scene and picks lock-and-price, a Select button or "Selected" for the panel. Buy methods
 * take money and set a "Purchased_<Category>_<n>" key, Select methods save the browsed number, and
 * both redraw through the same Set_ method. The PlayerPrefs keys are the state all these paths
 * share.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class Store_Script : MonoBehaviour 
{
    /// <summary>
    /// Lighting for each environment. Set_Environment copies the matching Light_, Ambient_, Skybox_
    /// and Intensity_ values into RenderSettings and Direction_Light: Day is type 1, Evening 2,
    /// Night 3, Overcast 4.
    /// </summary>
    public Color Light_Day;
    public Color Light_Evening;
    public Color Light_Night;
    public Color Light_Overcast;
    public Color Ambient_Day;
    public Color Ambient_Evening;
    public Color Ambient_Night;
    public Color Ambient_Overcast;
    public Material Skybox_Day;
    public Material Skybox_Evening;
    public Material Skybox_Night;
    public Material Skybox_Overcast;
    public float Intensity_Day;
    public float Intensity_Evening;
    public float Intensity_Night;
    public float Intensity_Overcast;
    /// <summary>
    /// Texture sets numbered 1 to 5 by type. Set_Stadium uses the Ground_, Stadium_ and Line_ sets
    /// together, one number for all three.
    /// </summary>
    public Texture T_Ground_1;
    public Texture T_Ground_2;
    public Texture T_Ground_3;
    public Texture T_Ground_4;
    public Texture T_Ground_5;
    public Texture T_Stadium_1;
    public Texture T_Stadium_2;
    public Texture T_Stadium_3;
    public Texture T_Stadium_4;
    public Texture T_Stadium_5;
    public Texture T_Ball_1;
    public Texture T_Ball_2;
    public Texture T_Ball_3;
    public Texture T_Ball_4;
    public Texture T_Ball_5;
    public Texture T_Cloth_1;
    public Texture T_Cloth_2;
    public Texture T_Cloth_3;
    public Texture T_Cloth_4;
    public Texture T_Cloth_5;
    public Light Direction_Light;
    /// <summary>
    /// Players must carry a SkinnedMeshRenderer on the object itself, because Set_Player_Cloth
    /// calls GetComponent on it and GetComponent does not search children.
    /// </summary>
    public GameObject Players;
    public GameObject Ball;
    public GameObject Ground_Reflective;
    public GameObject Ground_Normal;
    public GameObject Stadium;
    public GameObject Lines;
    /// <summary>
    /// The type fields hold the item currently being browsed, counted from 1. They can differ from
    /// the saved choice under the same PlayerPrefs key until a Select button is clicked.
    /// </summary>
    public int Environment_Type;
    public int Ball_Type;
    public int Stadium_Type;
    public int Player_Cloth_Type;
    public Text T_Stadium ;
    public Text T_Environment;
    public Text T_Price_Ball;
    public Text T_Price_Stadium;
    public Text T_Price_Environment;
    public Text T_Price_Player;
    /// <summary>
    /// Lock overlays, shown by the Set_ methods only while the browsed item of that category is not
    /// owned.
    /// </summary>
    public GameObject Lock_Environment, Lock_Stadium, Lock_Player, Lock_Ball ; 
    /// <summary>
    /// Each price list is indexed by the type number itself, so entry 0 is never read. The ball,
    /// stadium and player lists need at least six entries and the environment list at least five.
    /// </summary>
    public List<int> Price_Ball;
    public List<int> Price_Stadium;
    public List<int> Price_Player;
    public List<int> Price_Environment;
    /// <summary>
    /// Buy buttons are shown only for unowned items and Select buttons only for owned items that
    /// are not the saved choice. The Set_ methods set both every time they run.
    /// </summary>
    public GameObject Button_Buy_Ball, Button_Buy_Player, Button_Buy_Stadium, Button_Buy_Environment;
    public GameObject Button_Select_Ball, Button_Select_Player, Button_Select_Stadium, Button_Select_Environment;
    /// <summary>
    /// Holds the same value as the "Current_Money" key. Each successful Buy writes it back right
    /// away.
    /// </summary>
    public int Current_Money;
    /// <summary>
    /// When true in the inspector, Start wipes the saved purchases, choices and money on every run.
    /// </summary>
    public bool Do_Reset;
    /// <summary>
    /// 0 shows the normal ground and 1 the reflective one. Swap_GFX flips it and Set_Quality_Level
    /// applies it.
    /// </summary>
    int Quality_Level;
    public GameObject Panel_Setting_1, Panel_Setting_2;
    public Texture T_Line_1;
    public Texture T_Line_2;
    public Texture T_Line_3;
    public Texture T_Line_4;
    public Texture T_Line_5;
    public GameObject Button_Quality_High;
    public GameObject Button_Quality_Low;
    /// <summary>
    /// Turned on only by the Day environment and off by every other one.
    /// </summary>
    public GameObject Obj_Flare;
    public Text T_Money;
    public GameObject Panel_Loading;
	#region Awake/Start
	void Start () 
    {
        Panel_Loading.SetActive(false);
        // Without a reset, only item 1 of each category is marked owned. Every other saved key
        // stays as it was.
        if (Do_Reset == true)
        {
            Reset_Data();
        }
        else
        {
            PlayerPrefs.SetInt("Purchased_Environment_1", 1);
            PlayerPrefs.SetInt("Purchased_Ball_1", 1);
            PlayerPrefs.SetInt("Purchased_Stadium_1", 1);
            PlayerPrefs.SetInt("Purchased_Player_1", 1);
            PlayerPrefs.Save();
        }
        // A saved Purchase_All of 1 grants every item again on each start. This runs before the
        // saved types are loaded below, so its redraw uses the inspector values of the type
        // fields. Set_All_Values redraws afterwards with the loaded values.
        if (PlayerPrefs.GetInt("Purchase_All", 0) == 1) {
            Success_Unlock_All();
        }
        Environment_Type = PlayerPrefs.GetInt("Environment_Type",1);
        Stadium_Type = PlayerPrefs.GetInt("Stadium_Type",1);
        Ball_Type = PlayerPrefs.GetInt("Ball_Type",1);
        Player_Cloth_Type = PlayerPrefs.GetInt("Player_Cloth_Type",1);
        Quality_Level = PlayerPrefs.GetInt("Quality_Level", 1);
        // On a first run with no saved keys, this gives selection 1 in each category, quality 1
        // (reflective ground) and 300 money.
        Current_Money = PlayerPrefs.GetInt("Current_Money", 300);
        // Must come after the loads above, because every Set_ method reads the type fields and
        // Quality_Level.
        Set_All_Values();
        Switch_Setting_1();
        // Invoke calls Show_Banner_Now by name after half a second.
        Invoke("Show_Banner_Now",0.5f) ;
        // Calling Switch_Setting_1 again leaves the same state as the first call: Settings_Type 1
        // and the Player & Ball panel showing.
        Switch_Setting_1();
    }

    /// <summary>
    /// Reached only through the name string in Start's Invoke, so the method name and that string
    /// must match.
    /// </summary>
    void Show_Banner_Now() 
    {
        Ad.Show_Banner();
    }
    /// <summary>
    /// Set_Stadium is not called here. Set_Quality_Level calls it in both branches, and that is how
    /// the stadium panel gets drawn at start.
    /// </summary>
    void Set_All_Values()
    {
        Set_Environment();
        Set_Ball();
        Set_Player_Cloth();
        Set_Quality_Level(Quality_Level);
    }
    /// <summary>
    /// Restores a first-run state: item 1 of each category owned, items 2 to 5 unowned (environment
    /// only up to 4), every choice back to 1, money 300, both purchase flags cleared. It saves
    /// immediately.
    /// </summary>
    void Reset_Data()
    {
        PlayerPrefs.SetInt("Purchased_Environment_1", 1);
        PlayerPrefs.SetInt("Purchased_Ball_1", 1);
        PlayerPrefs.SetInt("Purchased_Stadium_1", 1);
        PlayerPrefs.SetInt("Purchased_Player_1", 1);
        PlayerPrefs.SetInt("Purchased_Environment_2", 0);
        PlayerPrefs.SetInt("Purchased_Ball_2", 0);
        PlayerPrefs.SetInt("Purchased_Stadium_2", 0);
        PlayerPrefs.SetInt("Purchased_Player_2", 0);
        PlayerPrefs.SetInt("Purchased_Environment_3", 0);
        PlayerPrefs.SetInt("Purchased_Ball_3", 0);
        PlayerPrefs.SetInt("Purchased_Stadium_3", 0);
        PlayerPrefs.SetInt("Purchased_Player_3", 0);
        PlayerPrefs.SetInt("Purchased_Environment_4", 0);
        PlayerPrefs.SetInt("Purchased_Ball_4", 0);
        PlayerPrefs.SetInt("Purchased_Stadium_4", 0);
        PlayerPrefs.SetInt("Purchased_Player_4", 0);
        PlayerPrefs.SetInt("Purchased_Ball_5", 0);
        PlayerPrefs.SetInt("Purchased_Stadium_5", 0);
        PlayerPrefs.SetInt("Purchased_Player_5", 0);
        PlayerPrefs.SetInt("Environment_Type",1);
        PlayerPrefs.SetInt("Stadium_Type",1);
        PlayerPrefs.SetInt("Ball_Type",1);
        PlayerPrefs.SetInt("Player_Cloth_Type",1);
        PlayerPrefs.SetInt("Current_Money", 300);
        PlayerPrefs.SetInt("Purchase_No_Ads", 0);
        PlayerPrefs.SetInt("Purchase_All", 0);
        PlayerPrefs.Save();
    }
	#endregion
	#region Update
	void Update () 
    {
       // Rebuilt every frame, so any change to Current_Money appears on screen without a separate
       // refresh call.
       T_Money.text = "You Have : $" +  Current_Money.ToString();
    }
	#endregion
	#region Enable/Disable
	/// <summary>
	/// Applies the browsed Environment_Type to the sky, ambient light and directional light, then
	/// sets the store widgets. An owned item shows "Selected" if it matches the saved
	/// Environment_Type and a Select button if not. An unowned item shows the lock, a Buy button
	/// and its price. Example: browsing 3 with Purchased_Environment_3 at 1 and a saved type of 1
	/// shows the Select button and empty price text. Values outside 1 to 4 match no branch and
	/// change nothing.
	/// </summary>
	void Set_Environment()
    {
        if (Environment_Type == 1)
        {
            RenderSettings.skybox = Skybox_Day;
            RenderSettings.ambientLight = Ambient_Day;
            Direction_Light.color = Light_Day;
            Direction_Light.intensity = Intensity_Day;
            T_Environment.text = "Environment \n Sunny";
            Button_Buy_Environment.SetActive(false);
            Lock_Environment.SetActive(false);
            Obj_Flare.SetActive(true);
            // Environment 1 never shows a lock or Buy button.
            if (PlayerPrefs.GetInt("Environment_Type", 1) == 1)
            {
                T_Price_Environment.text = "Selected";
                Button_Select_Environment.SetActive(false);
            }
            else
            {
                Button_Select_Environment.SetActive(true);
                T_Price_Environment.text = string.Empty;
            }
        }
        else if (Environment_Type == 2)
        {
            RenderSettings.skybox = Skybox_Evening;
            RenderSettings.ambientLight = Ambient_Evening;
            Direction_Light.color = Light_Evening;
            Direction_Light.intensity = Intensity_Evening;
            T_Environment.text = "Environment \n Evening";
            Obj_Flare.SetActive(false);
            if (PlayerPrefs.GetInt("Purchased_Environment_2", 0) == 1)
            {
                Button_Buy_Environment.SetActive(false);
                Lock_Environment.SetActive(false);
                if (PlayerPrefs.GetInt("Environment_Type", 1) == 2)
                {
                    Button_Select_Environment.SetActive(false);
                    T_Price_Environment.text = "Selected";
                }
                else
                {
                    Button_Select_Environment.SetActive(true);
                    T_Price_Environment.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Environment.SetActive(true);
                Lock_Environment.SetActive(true);
                Button_Select_Environment.SetActive(false);
                // Price_Environment[2] is the Evening price, because the list is indexed by the
                // type number.
                T_Price_Environment.text = "Price : $" + Price_Environment[Environment_Type];
                
            }
        }
        else if (Environment_Type == 3)
        {
            RenderSettings.skybox = Skybox_Night;
            RenderSettings.ambientLight = Ambient_Night;
            Direction_Light.color = Light_Night;
            Direction_Light.intensity = Intensity_Night;
            T_Environment.text = "Environment \n Night";
            Obj_Flare.SetActive(false);
            if (PlayerPrefs.GetInt("Purchased_Environment_3", 0) == 1)
            {
                Button_Buy_Environment.SetActive(false);
                Lock_Environment.SetActive(false);
                if (PlayerPrefs.GetInt("Environment_Type", 1) == 3)
                {
                    Button_Select_Environment.SetActive(false);
                    T_Price_Environment.text = "Selected";
                }
                else
                {
                    Button_Select_Environment.SetActive(true);
                    T_Price_Environment.text = string.Empty;
                }
            }
            else
            {
                // Price text for the Night environment, read from Price_Environment[3].
                T_Price_Environment.text = "Price : $" + Price_Environment[Environment_Type];
                Button_Buy_Environment.SetActive(true);
                Lock_Environment.SetActive(true);
                Button_Select_Environment.SetActive(false);
            }
        }
        else if (Environment_Type == 4)
        {
            RenderSettings.skybox = Skybox_Overcast;
            RenderSettings.ambientLight = Ambient_Overcast;
            Direction_Light.color = Light_Overcast;
            Direction_Light.intensity = Intensity_Overcast;
            T_Environment.text = "Environment \n Overcast";
            Obj_Flare.SetActive(false);
            if (PlayerPrefs.GetInt("Purchased_Environment_4", 0) == 1)
            {
                Button_Buy_Environment.SetActive(false);
                Lock_Environment.SetActive(false);
                if (PlayerPrefs.GetInt("Environment_Type", 1) == 4)
                {
                    Button_Select_Environment.SetActive(false);
                    T_Price_Environment.text = "Selected";
                }
                else
                {
                    Button_Select_Environment.SetActive(true);
                    T_Price_Environment.text = string.Empty;
                }
            }
            else
            {
                T_Price_Environment.text = "Price : $" + Price_Environment[Environment_Type];
                Button_Buy_Environment.SetActive(true);
                Lock_Environment.SetActive(true);
                Button_Select_Environment.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Follows the same pattern as Set_Environment for Ball_Type 1 to 5, putting the ball texture
    /// through Renderer.material. Renderer.material gives this renderer its own material instance,
    /// so other objects that share the material asset keep their textures.
    /// </summary>
    void Set_Ball()
    {
        if (Ball_Type == 1)
        {
            Ball.GetComponent<Renderer>().material.mainTexture = T_Ball_1;
            Button_Buy_Ball.SetActive(false);
            Lock_Ball.SetActive(false);
            // Ball 1 has no purchase check. Only whether it is the saved choice decides between
            // "Selected" and the Select button.
            if(PlayerPrefs.GetInt("Ball_Type",1) == 1)
            {
                Button_Select_Ball.SetActive(false);
                T_Price_Ball.text = "Selected";
            }
            else 
            {
                Button_Select_Ball.SetActive(true);
                T_Price_Ball.text = string.Empty;
            }
        }
        else if (Ball_Type == 2)
        {
            Ball.GetComponent<Renderer>().material.mainTexture = T_Ball_2;
            if (PlayerPrefs.GetInt("Purchased_Ball_2", 0) == 1)
            {
                Button_Buy_Ball.SetActive(false);
                Lock_Ball.SetActive(false);
                if (PlayerPrefs.GetInt("Ball_Type", 1) == 2)
                {
                    Button_Select_Ball.SetActive(false);
                    T_Price_Ball.text = "Selected";
                }
                else
                {
                    Button_Select_Ball.SetActive(true);
                    T_Price_Ball.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Ball.SetActive(true);
                Button_Select_Ball.SetActive(false);
                Lock_Ball.SetActive(true);
                // Price_Ball[2] fills the text while ball 2 is locked.
                T_Price_Ball.text = "Price : $" + Price_Ball[Ball_Type];
            }
        }
        else if (Ball_Type == 3)
        {
            Ball.GetComponent<Renderer>().material.mainTexture = T_Ball_3;
            if (PlayerPrefs.GetInt("Purchased_Ball_3", 0) == 1)
            {
                Button_Buy_Ball.SetActive(false);
                Lock_Ball.SetActive(false);
                if (PlayerPrefs.GetInt("Ball_Type", 1) == 3)
                {
                    Button_Select_Ball.SetActive(false);
                    T_Price_Ball.text = "Selected";
                }
                else
                {
                    Button_Select_Ball.SetActive(true);
                    T_Price_Ball.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Ball.SetActive(true);
                Button_Select_Ball.SetActive(false);
                Lock_Ball.SetActive(true);
                T_Price_Ball.text = "Price : $" + Price_Ball[Ball_Type];
            }
        }
        else if (Ball_Type == 4)
        {
            Ball.GetComponent<Renderer>().material.mainTexture = T_Ball_4;
            if (PlayerPrefs.GetInt("Purchased_Ball_4", 0) == 1)
            {
                Button_Buy_Ball.SetActive(false);
                Lock_Ball.SetActive(false);
                if (PlayerPrefs.GetInt("Ball_Type", 1) == 4)
                {
                    Button_Select_Ball.SetActive(false);
                    T_Price_Ball.text = "Selected";
                }
                else
                {
                    Button_Select_Ball.SetActive(true);
                    T_Price_Ball.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Ball.SetActive(true);
                Button_Select_Ball.SetActive(false);
                Lock_Ball.SetActive(true);
                T_Price_Ball.text = "Price : $" + Price_Ball[Ball_Type];
            }
        }
        else if (Ball_Type == 5)
        {
            Ball.GetComponent<Renderer>().material.mainTexture = T_Ball_5;
            if (PlayerPrefs.GetInt("Purchased_Ball_5", 0) == 1)
            {
                Button_Buy_Ball.SetActive(false);
                Lock_Ball.SetActive(false);
                if (PlayerPrefs.GetInt("Ball_Type", 1) == 5)
                {
                    Button_Select_Ball.SetActive(false);
                    T_Price_Ball.text = "Selected";
                }
                else
                {
                    Button_Select_Ball.SetActive(true);
                    T_Price_Ball.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Ball.SetActive(true);
                Button_Select_Ball.SetActive(false);
                Lock_Ball.SetActive(true);
                T_Price_Ball.text = "Price : $" + Price_Ball[Ball_Type];
            }
        }
    }
    /// <summary>
    /// Applies Stadium_Type 1 to 5 to both ground objects, the stadium and the lines. Both grounds
    /// get the texture whichever one is active, so switching quality later shows the right ground.
    /// The grounds get per-renderer copies through material. Stadium and Lines go through
    /// sharedMaterial, which changes the material asset itself and so affects every renderer using
    /// it.
    /// </summary>
    void Set_Stadium()
    {
        if (Stadium_Type == 1)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_1;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_1;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_1;
            Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_1;
            T_Stadium.text = "Stadium : \n1";
            Button_Buy_Stadium.SetActive(false);
            Lock_Stadium.SetActive(false);
            if (PlayerPrefs.GetInt("Stadium_Type", 1) == 1)
            {
                Button_Select_Stadium.SetActive(false);
                T_Price_Stadium.text = "Selected";
            }
            else
            {
                Button_Select_Stadium.SetActive(true);
                T_Price_Stadium.text = string.Empty;
            }
        }
        else if (Stadium_Type == 2)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_2;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_2;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_2;
            Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_2;
            T_Stadium.text = "Stadium : \n2";
            if (PlayerPrefs.GetInt("Purchased_Stadium_2", 0) == 1)
            {
                Button_Buy_Stadium.SetActive(false);
                Lock_Stadium.SetActive(false);
                if (PlayerPrefs.GetInt("Stadium_Type", 1) == 2)
                {
                    Button_Select_Stadium.SetActive(false);
                    T_Price_Stadium.text = "Selected";
                }
                else
                {
                    Button_Select_Stadium.SetActive(true);
                    T_Price_Stadium.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Stadium.SetActive(true);
                T_Price_Stadium.text = "Price : $" + Price_Stadium[Stadium_Type];
                Button_Select_Stadium.SetActive(false);
                Lock_Stadium.SetActive(true);
            }
        }
        else if (Stadium_Type == 3)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_3;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_3;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_3;
            Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_3;
            T_Stadium.text = "Stadium : \n3";
            if (PlayerPrefs.GetInt("Purchased_Stadium_3", 0) == 1)
            {
                Button_Buy_Stadium.SetActive(false);
                Lock_Stadium.SetActive(false);
                if (PlayerPrefs.GetInt("Stadium_Type", 1) == 3)
                {
                    Button_Select_Stadium.SetActive(false);
                    T_Price_Stadium.text = "Selected";
                }
                else
                {
                    Button_Select_Stadium.SetActive(true);
                    T_Price_Stadium.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Stadium.SetActive(true);
                // Example: stadium 3 unowned, with Price_Stadium[3] at 500, shows "Price : $500"
                // with the lock and the Buy button.
                T_Price_Stadium.text = "Price : $" + Price_Stadium[Stadium_Type];
                Button_Select_Stadium.SetActive(false);
                Lock_Stadium.SetActive(true);
            }
        }
        else if (Stadium_Type == 4)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_4;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_4;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_4;
            Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_4;
            T_Stadium.text = "Stadium : \n4";
            if (PlayerPrefs.GetInt("Purchased_Stadium_4", 0) == 1)
            {
                Button_Buy_Stadium.SetActive(false);
                Lock_Stadium.SetActive(false);
                if (PlayerPrefs.GetInt("Stadium_Type", 1) == 4)
                {
                    Button_Select_Stadium.SetActive(false);
                    T_Price_Stadium.text = "Selected";
                }
                else
                {
                    Button_Select_Stadium.SetActive(true);
                    T_Price_Stadium.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Stadium.SetActive(true);
                T_Price_Stadium.text = "Price : $" + Price_Stadium[Stadium_Type];
                Button_Select_Stadium.SetActive(false);
                Lock_Stadium.SetActive(true);
            }
        }
        else if (Stadium_Type == 5)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_5;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_5;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_5;
            Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_5;
            T_Stadium.text = "Stadium : \n5";
            if (PlayerPrefs.GetInt("Purchased_Stadium_5", 0) == 1)
            {
                Button_Buy_Stadium.SetActive(false);
                Lock_Stadium.SetActive(false);
                if (PlayerPrefs.GetInt("Stadium_Type", 1) == 5)
                {
                    Button_Select_Stadium.SetActive(false);
                    T_Price_Stadium.text = "Selected";
                }
                else
                {
                    Button_Select_Stadium.SetActive(true);
                    T_Price_Stadium.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Stadium.SetActive(true);
                T_Price_Stadium.text = "Price : $" + Price_Stadium[Stadium_Type];
                Button_Select_Stadium.SetActive(false);
                Lock_Stadium.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Follows the same pattern for clothing 1 to 5. The texture goes into the
    /// SkinnedMeshRenderer's sharedMaterial, so every renderer sharing that material shows the new
    /// clothing.
    /// </summary>
    void Set_Player_Cloth()
    {
        if (Player_Cloth_Type == 1)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_1;
            Button_Buy_Player.SetActive(false);
            Lock_Player.SetActive(false);
            // Clothing 1 counts as owned without any key check. Only the saved Player_Cloth_Type
            // decides which widget shows.
            if (PlayerPrefs.GetInt("Player_Cloth_Type", 1) == 1)
            {
                Button_Select_Player.SetActive(false);
                T_Price_Player.text = "Selected";
            }
            else
            {
                Button_Select_Player.SetActive(true);
                T_Price_Player.text = string.Empty;
            }
        }
        else if (Player_Cloth_Type == 2)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_2;
            if (PlayerPrefs.GetInt("Purchased_Player_2", 0) == 1)
            {
                Button_Buy_Player.SetActive(false);
                Lock_Player.SetActive(false);
                if (PlayerPrefs.GetInt("Player_Cloth_Type", 1) == 2)
                {
                    Button_Select_Player.SetActive(false);
                    T_Price_Player.text = "Selected";
                }
                else
                {
                    Button_Select_Player.SetActive(true);
                    T_Price_Player.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Player.SetActive(true);
                Button_Select_Player.SetActive(false);
                Lock_Player.SetActive(true);
                T_Price_Player.text = "Price : $" + Price_Player[Player_Cloth_Type];
            }
        }
        else if (Player_Cloth_Type == 3)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_3;
            if (PlayerPrefs.GetInt("Purchased_Player_3", 0) == 1)
            {
                Button_Buy_Player.SetActive(false);
                Lock_Player.SetActive(false);
                if (PlayerPrefs.GetInt("Player_Cloth_Type", 1) == 3)
                {
                    Button_Select_Player.SetActive(false);
                    T_Price_Player.text = "Selected";
                }
                else
                {
                    Button_Select_Player.SetActive(true);
                    T_Price_Player.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Player.SetActive(true);
                Button_Select_Player.SetActive(false);
                Lock_Player.SetActive(true);
                T_Price_Player.text = "Price : $" + Price_Player[Player_Cloth_Type];
            }
        }
        else if (Player_Cloth_Type == 4)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_4;
            if (PlayerPrefs.GetInt("Purchased_Player_4", 0) == 1)
            {
                Button_Buy_Player.SetActive(false);
                Lock_Player.SetActive(false);
                if (PlayerPrefs.GetInt("Player_Cloth_Type", 1) == 4)
                {
                    Button_Select_Player.SetActive(false);
                    T_Price_Player.text = "Selected";
                }
                else
                {
                    Button_Select_Player.SetActive(true);
                    T_Price_Player.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Player.SetActive(true);
                Button_Select_Player.SetActive(false);
                Lock_Player.SetActive(true);
                T_Price_Player.text = "Price : $" + Price_Player[Player_Cloth_Type];
            }
        }
        else if (Player_Cloth_Type == 5)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_5;
            if (PlayerPrefs.GetInt("Purchased_Player_5", 0) == 1)
            {
                Button_Buy_Player.SetActive(false);
                Lock_Player.SetActive(false);
                if (PlayerPrefs.GetInt("Player_Cloth_Type", 1) == 5)
                {
                    Button_Select_Player.SetActive(false);
                    T_Price_Player.text = "Selected";
                }
                else
                {
                    Button_Select_Player.SetActive(true);
                    T_Price_Player.text = string.Empty;
                }
            }
            else
            {
                Button_Buy_Player.SetActive(true);
                Button_Select_Player.SetActive(false);
                Lock_Player.SetActive(true);
                T_Price_Player.text = "Price : $" + Price_Player[Player_Cloth_Type];
            }
        }
    }
	#endregion
	#region NextPrevious
	/// <summary>
	/// Wraps from 5 back to 1: from 5 the increment gives 6, which is reset to 1. Only the browsed
	/// number changes. The saved choice stays the same until Select is clicked.
	/// </summary>
	public void Next_Stadium()
    {
        Stadium_Type++;
        if (Stadium_Type > 5)
        {
            Stadium_Type = 1;
        }
        Set_Stadium();
    }
    /// <summary>
    /// The wrap test is == 0, so it needs the type to stay between 1 and 5. From 1 the decrement
    /// gives 0, which becomes 5.
    /// </summary>
    public void Previous_Stadium()
    {
        Stadium_Type--;
        if (Stadium_Type == 0)
        {
            Stadium_Type = 5;
        }
        Set_Stadium();
    }
    /// <summary>
    /// There are four environments, so this wraps after 4 instead of 5.
    /// </summary>
    public void Next_Environment()
    {
        Environment_Type++;
        if (Environment_Type > 4)
        {
            Environment_Type = 1;
        }
        Set_Environment();
    }
    /// <summary>
    /// From 1 the decrement gives 0, which wraps to 4.
    /// </summary>
    public void Previous_Environment()
    {
        Environment_Type--;
        if (Environment_Type == 0)
        {
            Environment_Type = 4;
        }
        Set_Environment();
    }
    /// <summary>
    /// Ball counterpart of Next_Stadium, wrapping 6 back to 1 before redrawing.
    /// </summary>
    public void Next_Ball()
    {
        Ball_Type++;
        if (Ball_Type > 5)
        {
            Ball_Type = 1;
        }
        Set_Ball();
    }
    /// <summary>
    /// From 1 the decrement gives 0, which wraps to 5.
    /// </summary>
    public void Previous_Ball()
    {
        Ball_Type--;
        if (Ball_Type == 0)
        {
            Ball_Type = 5;
        }
        Set_Ball();
    }
    /// <summary>
    /// Clothing counterpart, wrapping 6 back to 1.
    /// </summary>
    public void Next_Player_Cloth()
    {
        Player_Cloth_Type++;
        if (Player_Cloth_Type > 5)
        {
            Player_Cloth_Type = 1;
        }
        Set_Player_Cloth();
    }
    /// <summary>
    /// From 1 the decrement gives 0, which wraps to 5.
    /// </summary>
    public void Previous_Player_Cloth()
    {
        Player_Cloth_Type--;
        if (Player_Cloth_Type == 0)
        {
            Player_Cloth_Type = 5;
        }
        Set_Player_Cloth();
    }
	#endregion
	#region Select
	/// <summary>
	/// Saves the browsed ball as the chosen one without checking ownership. Set_Ball shows the
	/// Select button only for owned balls that are not already chosen, and that is what keeps
	/// unowned balls out. The redraw then shows "Selected".
	/// </summary>
	public void On_Click_Select_Ball()
    {
        PlayerPrefs.SetInt("Ball_Type", Ball_Type);
        PlayerPrefs.Save();
        Set_Ball();
    }
    /// <summary>
    /// Saves the browsed stadium under the key Start reads back, then redraws so the panel shows
    /// "Selected".
    /// </summary>
    public void On_Click_Select_Stadium()
    {
        PlayerPrefs.SetInt("Stadium_Type", Stadium_Type);
        PlayerPrefs.Save();
        Set_Stadium();
    }
    /// <summary>
    /// Saves the browsed clothing as the choice Start reloads, then redraws.
    /// </summary>
    public void On_Click_Select_Player()
    {
        PlayerPrefs.SetInt("Player_Cloth_Type", Player_Cloth_Type);
        PlayerPrefs.Save();
        Set_Player_Cloth();
    }
    /// <summary>
    /// Saves the browsed environment. The sky and lights are already applied from browsing, so the
    /// redraw only changes the widgets.
    /// </summary>
    public void On_Click_Select_Environment()
    {
        PlayerPrefs.SetInt("Environment_Type", Environment_Type);
        PlayerPrefs.Save();
        Set_Environment();
    }
	#endregion
    #region Buy
    /// <summary>
    /// Takes the price and records ownership only when Current_Money covers it. If not, nothing
    /// changes. Example: with 300 money and Price_Ball[2] at 200, money drops to 100 and
    /// Purchased_Ball_2 becomes 1. The redraw then swaps the lock and Buy button for a Select
    /// button. Buying does not select the ball.
    /// </summary>
    public void On_Click_Buy_Ball()
    {
        if (Current_Money >= Price_Ball[Ball_Type])
        {
            Current_Money -= Price_Ball[Ball_Type];
            PlayerPrefs.SetInt("Current_Money", Current_Money);
            // The key is built from the type number, so it matches the "Purchased_Ball_<n>" keys
            // that Set_Ball reads.
            PlayerPrefs.SetInt("Purchased_Ball_" + Ball_Type, 1);
            PlayerPrefs.Save();
            Set_Ball();
        }
    }
    /// <summary>
    /// Same flow as On_Click_Buy_Ball for stadiums, writing "Purchased_Stadium_&lt;n&gt;".
    /// </summary>
    public void On_Click_Buy_Stadium()
    {
        if (Current_Money >= Price_Stadium[Stadium_Type])
        {
            Current_Money -= Price_Stadium[Stadium_Type];
            PlayerPrefs.SetInt("Current_Money", Current_Money);
            PlayerPrefs.SetInt("Purchased_Stadium_" + Stadium_Type, 1);
            PlayerPrefs.Save();
            Set_Stadium();
        }
    }
    /// <summary>
    /// Same flow for clothing. The key uses "Player", not "Cloth", to match Set_Player_Cloth.
    /// </summary>
    public void On_Click_Buy_Player()
    {
        if (Current_Money >= Price_Player[Player_Cloth_Type])
        {
            Current_Money -= Price_Player[Player_Cloth_Type];
            PlayerPrefs.SetInt("Current_Money", Current_Money);
            PlayerPrefs.SetInt("Purchased_Player_" + Player_Cloth_Type, 1);
            PlayerPrefs.Save();
            Set_Player_Cloth();
        }
    }
    /// <summary>
    /// Same flow for environments, writing "Purchased_Environment_&lt;n&gt;" for n from 2 to 4.
    /// </summary>
    public void On_Click_Buy_Environment()
    {
        if (Current_Money >= Price_Environment[Environment_Type])
        {
            Current_Money -= Price_Environment[Environment_Type];
            PlayerPrefs.SetInt("Current_Money", Current_Money);
            PlayerPrefs.SetInt("Purchased_Environment_" + Environment_Type, 1);
            PlayerPrefs.Save();
            Set_Environment();
        }
    }
    #endregion
    #region GFX_Swap
    /// <summary>
    /// Toggles between 0 (normal ground) and 1 (reflective ground) and saves the choice as
    /// "Quality_Level", which Start and the match's Set_Values read back, defaulting to 1.
    /// </summary>
    public void Swap_GFX()
    {
        if (Quality_Level == 1)
        {
            Quality_Level = 0;
        }
        else
        {
            Quality_Level = 1;
        }
        // The value is saved before it is applied, so the choice carries over to later scenes and
        // runs.
        PlayerPrefs.SetInt("Quality_Level", Quality_Level);
        PlayerPrefs.Save();
        Set_Quality_Level(Quality_Level);
    }

    /// <summary>
    /// Branches on the Quality_Level field. 0 shows only the normal ground and the Low button. Any
    /// other value shows the reflective ground and the High button. Both branches end with
    /// Set_Stadium, which also keeps the active ground's texture current.
    /// </summary>
    void Set_Quality_Level(int Lvl)
    {
        if (Quality_Level == 0)
        {
            Ground_Reflective.SetActive(false);
            Ground_Normal.SetActive(true);
            Button_Quality_High.SetActive(false);
            Button_Quality_Low.SetActive(true);
            Set_Stadium();
        }
        else
        {
            Ground_Reflective.SetActive(true);
            Ground_Normal.SetActive(false);
            Button_Quality_Low.SetActive(false);
            Button_Quality_High.SetActive(true);
            Set_Stadium();
        }
    }
    #endregion
    #region Purchase_Radio_State
    public void On_Click_Remove_Ads()
    {
        // GameObject.Find returns only an active object named "IAP". If none exists, GetComponent
        // is called on null and throws.
        GameObject.Find("IAP").GetComponent<OpenIABTest>().BuyNoAds();
    }
    public void On_Click_Purchase_All()
    {
        // Needs the same active "IAP" object with an OpenIABTest component as On_Click_Remove_Ads.
        GameObject.Find("IAP").GetComponent<OpenIABTest>().Buyunlockall();
    }
    /// <summary>
    /// Marks items 2 to 5 of every category as owned (environment only up to 4), then redraws all
    /// four panels from the browsed type fields.
    /// </summary>
    public void Success_Unlock_All()
    {
        // The Set_ calls below overwrite these buttons and texts. With every item now owned, each
        // panel shows "Selected" or a Select button with empty price text.
        Button_Buy_Ball.SetActive(false);
        Button_Buy_Environment.SetActive(false);
        Button_Buy_Player.SetActive(false);
        Button_Buy_Stadium.SetActive(false);
        T_Price_Stadium.text = string.Empty;
        T_Price_Ball.text = string.Empty;
        T_Price_Environment.text = string.Empty;
        T_Price_Player.text = string.Empty;
        PlayerPrefs.SetInt("Purchased_Environment_2", 1);
        PlayerPrefs.SetInt("Purchased_Ball_2", 1);
        PlayerPrefs.SetInt("Purchased_Stadium_2", 1);
        PlayerPrefs.SetInt("Purchased_Player_2", 1);
        PlayerPrefs.SetInt("Purchased_Environment_3", 1);
        PlayerPrefs.SetInt("Purchased_Ball_3", 1);
        PlayerPrefs.SetInt("Purchased_Stadium_3", 1);
        PlayerPrefs.SetInt("Purchased_Player_3", 1);
        PlayerPrefs.SetInt("Purchased_Environment_4", 1);
        PlayerPrefs.SetInt("Purchased_Ball_4", 1);
        PlayerPrefs.SetInt("Purchased_Stadium_4", 1);
        PlayerPrefs.SetInt("Purchased_Player_4", 1);
        PlayerPrefs.SetInt("Purchased_Ball_5", 1);
        PlayerPrefs.SetInt("Purchased_Stadium_5", 1);
        PlayerPrefs.SetInt("Purchased_Player_5", 1);
        Set_Ball();
        Set_Environment();
        Set_Stadium();
        Set_Player_Cloth();
    }

    #endregion
    /// <summary>
    /// Shows the loading panel, then Application.LoadLevel(1) loads the scene at build index 1.
    /// Buys, Selects and Swap_GFX save their own changes.
    /// </summary>
    public void On_Click_Main_Menu()
    {
        Ad.Hide_Banner();
        Panel_Loading.SetActive(true);
        Application.LoadLevel(1);
    }
    public Text T_Settings_Type;
    /// <summary>
    /// 1 means the Player &amp; Ball panel and 2 means Environment &amp; Stadium. It is 0 until
    /// Start calls Switch_Setting_1.
    /// </summary>
    int Settings_Type;
    /// <summary>
    /// Any value other than 1 switches to the Player &amp; Ball panel, including 0.
    /// </summary>
    public void Switch_Settings()
    {
        if (Settings_Type == 1)
        {
            Switch_Setting_2();
        }
        else
        {
            Switch_Setting_1();
        }
    }

    /// <summary>
    /// Shows only Panel_Setting_1 and records it, so the next Switch_Settings goes to panel 2.
    /// </summary>
    void Switch_Setting_1()
    {
        Settings_Type = 1;
        T_Settings_Type.text = "Player & Ball";
        Panel_Setting_1.SetActive(true);
        Panel_Setting_2.SetActive(false);
    }
    /// <summary>
    /// Shows only Panel_Setting_2. The next Switch_Settings goes back to panel 1.
    /// </summary>
    void Switch_Setting_2()
    {
        Settings_Type = 2;
        T_Settings_Type.text = "Environment & Stadium";
        Panel_Setting_1.SetActive(false);
        Panel_Setting_2.SetActive(true);
    }
    
}
