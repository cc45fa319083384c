/*
 * Applies the stored look of a match scene: sky, ambient and sun lighting, ball, stadium, ground
 * and line textures, both teams' kits, and which ground object is shown. Start reads six type
 * numbers from PlayerPrefs, each defaulting to 1, and Set_All_Values applies them 0.02 s of scaled
 * time later. Each texture setter picks one of five inspector textures by number, and numbers
 * outside 1 to 5 leave the current texture in place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Set_Values : MonoBehaviour
{

    /// <summary>
    /// Four lighting presets for Environment_Type 1 to 4, each made of a light colour, ambient
    /// colour, skybox and light intensity.
    /// </summary>
    public Color Light_Day, Light_Evening, Light_Night, Light_Overcast, Ambient_Day, Ambient_Evening, Ambient_Night, Ambient_Overcast;
    public Material Skybox_Day, Skybox_Evening, Skybox_Night, Skybox_Overcast;
    public float Intensity_Day, Intensity_Evening, Intensity_Night, Intensity_Overcast;
    /// <summary>
    /// Five texture sets per part; the stored number 1 to 5 for each choice picks the matching
    /// texture.
    /// </summary>
    public Texture T_Ground_1, T_Ground_2, T_Ground_3, T_Ground_4, T_Ground_5;
    public Texture T_Stadium_1, T_Stadium_2, T_Stadium_3, T_Stadium_4, T_Stadium_5;
    public Texture T_Ball_1, T_Ball_2, T_Ball_3, T_Ball_4, T_Ball_5;
    /// <summary>
    /// Players and opponents use these same five kit textures, so equal type numbers would give
    /// both teams the same kit.
    /// </summary>
    public Texture T_Cloth_1, T_Cloth_2, T_Cloth_3, T_Cloth_4, T_Cloth_5;
    public Texture T_Line_1, T_Line_2, T_Line_3, T_Line_4, T_Line_5;
    public Light Direction_Light;
    /// <summary>
    /// Set_All_Values skips the ball and both kit steps when Ball, Players or Opponents is missing;
    /// the ground, stadium and line objects are used without such a check.
    /// </summary>
    public GameObject Players, Opponents, Ball, Ground_Reflective, Ground_Normal, Stadium, Ground_Lines;
    /// <summary>
    /// Quality_Level 0 selects the normal ground; the default 1 and any other value select the
    /// reflective ground.
    /// </summary>
    int Environment_Type, Ball_Type, Stadium_Type, Player_Cloth_Type, Opponent_Cloth_Type, Quality_Level;

    public GameObject Flare_Obj;

    // Use this for initialization
    void Start ()
    {
        // Replaces any inspector value with the object tagged Ball; FindWithTag gives null when
        // none exists, which Set_All_Values checks.
        Ball = GameObject.FindWithTag("Ball");

        Environment_Type = PlayerPrefs.GetInt("Environment_Type", 1);
        Stadium_Type = PlayerPrefs.GetInt("Stadium_Type", 1);
        Ball_Type = PlayerPrefs.GetInt("Ball_Type", 1);
        Player_Cloth_Type = PlayerPrefs.GetInt("Player_Cloth_Type", 1);
        Opponent_Cloth_Type = PlayerPrefs.GetInt("Opponent_Cloth_Type", 1);
        Quality_Level = PlayerPrefs.GetInt("Quality_Level", 1);

        // Invoke counts scaled time, so while timeScale is below 1 this delay lasts longer in real
        // time.
        Invoke("Set_All_Values", 0.02f);

    }

    void Set_All_Values()
    {
        // Environment and quality are applied unconditionally; the stadium textures are set from
        // inside Set_Quality_Level.
        Set_Environment();
        if (Ball)
            Set_Ball();
        if (Players)
            Set_Player_Cloth();
        if (Opponents)
            Set_Opponent_Cloth();
        Set_Quality_Level(Quality_Level);
    }

    void Set_Environment()
    {
        // Only type 1 shows the flare object; types other than 1 to 4 hide it and leave the
        // scene's lighting as it was.
        if(Environment_Type == 1)
        {
            RenderSettings.skybox = Skybox_Day;
            RenderSettings.ambientLight = Ambient_Day;
            Direction_Light.color = Light_Day;
            Direction_Light.intensity = Intensity_Day;
            Flare_Obj.SetActive(true);
        }
        else
        {
            Flare_Obj.SetActive(false);

            if (Environment_Type == 2)
            {
                RenderSettings.skybox = Skybox_Evening;
                RenderSettings.ambientLight = Ambient_Evening;
                Direction_Light.color = Light_Evening;
                Direction_Light.intensity = Intensity_Evening;
            }
            else if(Environment_Type == 3)
            {
                RenderSettings.skybox = Skybox_Night;
                RenderSettings.ambientLight = Ambient_Night;
                Direction_Light.color = Light_Night;
                Direction_Light.intensity = Intensity_Night;
            }
            else if(Environment_Type == 4)
            {
                RenderSettings.skybox = Skybox_Overcast;
                RenderSettings.ambientLight = Ambient_Overcast;
                Direction_Light.color = Light_Overcast;
                Direction_Light.intensity = Intensity_Overcast;
            }
        }
    }

    void Set_Ball()
    {
        if(Ball_Type == 1)
        {
            // Writing sharedMaterial changes the material asset itself, so every renderer that
            // uses it shows the new texture, and in the editor the change stays in the asset.
            Ball.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Ball_1;
        }
        else if(Ball_Type == 2)
        {
            Ball.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Ball_2;
        }
        else if (Ball_Type == 3)
        {
            Ball.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Ball_3;
        }
        else if (Ball_Type == 4)
        {
            Ball.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Ball_4;
        }
        else if (Ball_Type == 5)
        {
            Ball.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Ball_5;
        }
    }

    /// <summary>
    /// Both grounds use .material, which gives each renderer its own copy, while the stadium and
    /// lines change their shared materials; this method is called only from Set_Quality_Level.
    /// </summary>
    void Set_Stadium()
    {
        if(Stadium_Type == 1)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_1;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_1;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_1;
            Ground_Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_1;
        }
        else if (Stadium_Type == 2)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_2;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_2;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_2;
            Ground_Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_2;
        }
        else if (Stadium_Type == 3)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_3;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_3;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_3;
            Ground_Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_3;
        }
        else if (Stadium_Type == 4)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_4;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_4;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_4;
            Ground_Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_4;
        }
        else if (Stadium_Type == 5)
        {
            Ground_Reflective.GetComponent<Renderer>().material.mainTexture = T_Ground_5;
            Ground_Normal.GetComponent<Renderer>().material.mainTexture = T_Ground_5;
            Stadium.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Stadium_5;
            Ground_Lines.GetComponent<Renderer>().sharedMaterial.mainTexture = T_Line_5;
        }
    }

    /// <summary>
    /// Sets the kit texture on the shared material of the Players object's SkinnedMeshRenderer, so
    /// all renderers using that material change with it.
    /// </summary>
    void Set_Player_Cloth()
    {
        if (Player_Cloth_Type == 1)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_1;
        }
        else if (Player_Cloth_Type == 2)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_2;
        }
        else if (Player_Cloth_Type == 3)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_3;
        }
        else if (Player_Cloth_Type == 4)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_4;
        }
        else if (Player_Cloth_Type == 5)
        {
            Players.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_5;
        }
    }

    /// <summary>
    /// Runs after Set_Player_Cloth and applies the same five textures to the Opponents object's
    /// shared material.
    /// </summary>
    void Set_Opponent_Cloth()
    {
        if (Opponent_Cloth_Type == 1)
        {
            Opponents.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_1;
        }
        else if (Opponent_Cloth_Type == 2)
        {
            Opponents.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_2;
        }
        else if (Opponent_Cloth_Type == 3)
        {
            Opponents.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_3;
        }
        else if (Opponent_Cloth_Type == 4)
        {
            Opponents.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_4;
        }
        else if (Opponent_Cloth_Type == 5)
        {
            Opponents.GetComponent<SkinnedMeshRenderer>().sharedMaterial.mainTexture = T_Cloth_5;
        }
    }

    /// <summary>
    /// Branches on the Quality_Level field: 0 shows only the normal ground, any other value only
    /// the reflective one. Both branches then call Set_Stadium, which textures both grounds
    /// whichever one is visible.
    /// </summary>
    void Set_Quality_Level(int Lvl)
    {
        if(Quality_Level == 0)
        {
            Ground_Reflective.SetActive(false);
            Ground_Normal.SetActive(true);
            Set_Stadium();
        }
        else
        {
            Ground_Reflective.SetActive(true);
            Ground_Normal.SetActive(false);
            Set_Stadium();
        }
    }
}
