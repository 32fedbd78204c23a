/*
 * Main-menu button handlers. Each one plays the click sound and particle effect it finds by name,
 * then either loads LoadingScene or opens a URL. Start shows a banner at the bottom centre.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class kkmainmenubuttons : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);

	}

	// Update is called once per frame
	void Update () {
	
	}
	public void playbutton()
	{
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
		
		// Set before LoadScene so that SceneNumber already holds 1 when LoadingScene starts.
		LoadingScene.SceneNumber = 1;
		SceneManager.LoadScene ("LoadingScene");
	}
	public void moregames()
	{
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
		Application.OpenURL ("http://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	public void rateus()
	{
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.secondgame");
	}
}
