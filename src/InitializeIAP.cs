/*
 * At start, sets up Google Play billing with the license key and queries inventory for two product
 * SKUs.
 */
using UnityEngine;

public class InitializeIAP : MonoBehaviour {
	
	void Start () {
		const string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		string[] skus = new string[]{"basketballslamshotnoads" , "basketballslamsohotunlockall"};
		GoogleIAB.init (key);
		GoogleIAB.queryInventory (skus);
	}
}
