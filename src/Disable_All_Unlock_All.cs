/*
 * Deactivates every listed GameObject at start when the saved Purchase_All flag is 1.
 * Disable_All_Buttons can also be called directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class Disable_All_Unlock_All : MonoBehaviour {
	public List<GameObject> AB; 
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("Purchase_All",0) == 1) {
			Disable_All_Buttons ();
		}
	}
	
	public void Disable_All_Buttons () {
		for (int i = 0; i<AB.Count; i++) {
			AB[i].SetActive (false);
			
		}
	}
}
