/*
 * Sets the Sphere component's passButtonEnded flag to true while the button is held and to false
 * on release.
 */
using UnityEngine;

public class Pass_Button : MonoBehaviour {

    public GameObject Sphere;

    public void On_Button_Press()
    {
        Sphere.GetComponent<Sphere>().passButtonEnded = true;
    }

    public void On_Button_Release()
    {
        Sphere.GetComponent<Sphere>().passButtonEnded = false;
    }
}
