/*
 * On scene wake, covers the screen and nearly stops time, showing an interstitial unless
 * Is_Extra_Time is set.
 */
using UnityEngine;

public class Show_Ad : MonoBehaviour
{
    public GameObject black_panel;

    void Awake ()
    {
        Time.timeScale = 0.01f;
        black_panel.SetActive(true);

        if (PlayerPrefs.GetInt("Is_Extra_Time", 0) == 0)
        {
            Ad.ShowInterstitial();
        }

        // Invoke counts scaled time, so 0.015 s at a scale of 0.01 lasts about 1.5 real seconds.
        Invoke("Disable_Now", 0.015f);
	}

    void Disable_Now()
    {
        Time.timeScale = 1.0f;
        black_panel.SetActive(false);
    }


}
