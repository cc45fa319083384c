using UnityEngine;
using UnityEngine.Advertisements;

public class Video_Ad_InGame : MonoBehaviour {
	
	/// <summary>
	/// Plays the Unity Ads video; only a video watched to the end earns the extra time.
	/// </summary>
	public void Show_Ad_For_Time () {
		ShowOptions options = new ShowOptions ();
		options.resultCallback = Handle_Show_Result;
		Advertisement.Show ("rewardedVideo", options);
	}
	
	void Handle_Show_Result (ShowResult result) {
		if (result == ShowResult.Finished) {
			GetComponent<Game_Manager> ().On_Ad_Completed ();
		}
	}
}
