/*
 * Button handler that sets the assigned sphere's shootButtonEnded flag.
 */
using UnityEngine;

public class Button_Throw : MonoBehaviour {

	public GameObject Sphere;
	
	public void On_Button_Click () {
		Sphere.GetComponent<Sphere>().shootButtonEnded = true;
	}
}
