using UnityEngine;

/// <summary>
/// Keeps this object, and so any music on it, alive across scene loads.
/// </summary>
public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// A copy kept from an earlier visit already plays: this scene's own copy goes.
		if (FindObjectsOfType<BgSoundScript> ().Length > 1)
		{
			Destroy (gameObject);
			return;
		}
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
