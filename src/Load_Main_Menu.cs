/*
 * Shows the banner ad on start; Load_Menu hides it, shows the loading screen and loads scene 1 one
 * second later.
 */
using UnityEngine;

public class Load_Main_Menu : MonoBehaviour
{

    public GameObject Loading_Screen;

	// Use this for initialization
	void Start ()
    {
        Ad.Show_Banner();
        Loading_Screen.SetActive(false);
	}
	
	public void Load_Menu()
    {
        Ad.Hide_Banner();
        Loading_Screen.SetActive(true);
        Invoke("Load_Menu_Now", 1.0f);
    }

    void Load_Menu_Now()
    {
        Application.LoadLevel(1);
    }
}
