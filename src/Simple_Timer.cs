/*
 * Adds scaled frame time every frame and shows the elapsed seconds as unformatted text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Simple_Timer : MonoBehaviour
{
    public Text T_Timer;
    float T;

    void Update()
    {
        T += Time.deltaTime;
        T_Timer.text = T.ToString();
    }
}
