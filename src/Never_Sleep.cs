using UnityEngine;

public class Never_Sleep : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Keeps the screen on during play, when touch input may be sparse.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
}
