/*
 * Plays a single pouring sequence: start_p shows "second-page" after 1 s, and tap hides it, throws
 * the cap aside and starts tap_p. tap_p tilts the bottle, runs the pour image and sound, destroys
 * the cap and reveals "layer-2". It then rights the bottle, plays the end effects and slides
 * "home-button" in. homebutton goes to scene 0 through LoadingScene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class scene_11 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
		StartCoroutine (start_p ());
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel -1);
		}
	}
	public void tap()
	{
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("cap"), new Vector3 (-3.72f, -2.78f, 0f), 1f);
		// The cap moves and flips 180 degrees over the same second; tap_p destroys it about 1.5 s
		// after this tap.
		iTween.RotateTo (GameObject.Find ("cap"), new Vector3 (0, 0, 180f),1f);
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem>().Play();
		StartCoroutine (tap_p ());
	}
	IEnumerator tap_p()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("bottel"), new Vector3 (-1.618f, -0.42f, 0f), 1f);
		// The bottle tilts to z = -134.73 while it moves, and the pour image appears only after
		// this 1 s tween ends.
		iTween.RotateTo (GameObject.Find ("bottel"), new Vector3 (0, 0, -134.73f),1f);
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Image").GetComponent<Image> ().enabled = true;
		GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Play ();
		Destroy (GameObject.Find ("cap"));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("layer-2").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Image").GetComponent<Image> ().enabled = false;
		GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (1f);
		// The bottle returns upright at the same moment the end effects start, one second after
		// the pour stops.
		iTween.RotateTo (GameObject.Find ("bottel"), new Vector3 (0, 0, 0f),1f);
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("home-button"),new Vector3(2.19f,0.2051017f,0f),1f);

	}
	public void homebutton()
	{
		LoadingScene.SceneNumber = 0;
		SceneManager.LoadScene ("LoadingScene");
	}
	IEnumerator start_p()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
	}
}
