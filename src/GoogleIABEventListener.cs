using UnityEngine;

/// A listener to handle IAB events
public class GoogleIABEventListener : MonoBehaviour {
	
	
	/// <summary>
	/// The constructor is empty. MonoBehaviour setup belongs in Awake or Start.
	/// </summary>
	public GoogleIABEventListener()
	{
	}
}
