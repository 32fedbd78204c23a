using UnityEngine;

/// <summary>
/// Keeps this object, and so any music on it, alive across scene loads.
/// </summary>
public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
