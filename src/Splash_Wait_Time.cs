/*
 * Waits Duration seconds of scaled time after start, then loads scene 1.
 */
using UnityEngine;

public class Splash_Wait_Time : MonoBehaviour
{
    public float Duration;

	// Use this for initialization
	void Start ()
    {
        Invoke("Load_Menu", Duration);
	}

    void Load_Menu()
    {
        Application.LoadLevel(1);
    }
}
