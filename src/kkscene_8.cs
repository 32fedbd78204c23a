/*
 * Runs a three-round capping sequence gated by the "wave" button. start_p moves "bottel" into
 * place and enables the button. Each tap disables it, increments counter and starts tap_p for that
 * round. Every round plays the wave animation and presses "GameObject" down and up while a cap
 * sprite appears, then shifts the bottles one place along. Round 3 moves "basket" in and adds Drag
 * to "bottel"; nextbutton goes to scene 9 through LoadingScene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class kkscene_8 : MonoBehaviour {

	public int counter;
	// Use this for initialization
	void Start () 
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
		StartCoroutine (start_p ());
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel -1);
		}
	}
	public void tap()
	{
		counter = counter + 1;
		// Disabled before the round starts; tap_p re-enables it only at the end of rounds 1 and 2.
		GameObject.Find ("wave").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem>().Play();
		if (counter == 1) {
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (tap_p ());
		}
		if (counter == 2) {
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (tap_p ());
		}
		if (counter == 3) {
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (tap_p ());
		}
	}
	IEnumerator tap_p()
	{
		if (counter == 1) {
			GameObject.Find ("wave").GetComponent <Animator> ().enabled = true;
			// "GameObject" dips to y = -0.016 and returns to 0.074 about 1.2 s later; every round
			// uses the same two targets.
			iTween.MoveTo (GameObject.Find ("GameObject"), new Vector3 (-1.93f, -0.016f, 0f), 1f);
			GameObject.Find ("stitching (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (0.2f);
			// Each round shows a different cap: "capp", then "cap1", then "cap2".
			GameObject.Find ("capp").GetComponent <SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("GameObject"), new Vector3 (-1.93f, 0.074f, 0f), 1f);
			GameObject.Find ("wave").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds (1f);
			// The capped bottle moves right, and the next one takes x = -1.959, the spot start_p
			// gave "bottel". Round 2 repeats this with "bottel (1)" and "bottel (2)".
			iTween.MoveTo (GameObject.Find ("bottel"), new Vector3 (1.29f, -0.969f, 0f), 1f);
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("bottel (1)"), new Vector3 (-1.959f, -0.969f, 0f), 1f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("wave").GetComponent <tk2dButton> ().enabled = true;

		
		}
		if (counter == 2) {
			GameObject.Find ("wave").GetComponent <Animator> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("GameObject"), new Vector3 (-1.93f, -0.016f, 0f), 1f);
			GameObject.Find ("stitching (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("cap1").GetComponent <SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("GameObject"), new Vector3 (-1.93f, 0.074f, 0f), 1f);
			GameObject.Find ("wave").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("bottel (1)"), new Vector3 (0f, -0.969f, 0f), 1f);
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("bottel (2)"), new Vector3 (-1.959f, -0.969f, 0f), 1f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("wave").GetComponent <tk2dButton>().enabled = true;

		}
		if (counter == 3) {
			GameObject.Find ("wave").GetComponent <Animator> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("GameObject"), new Vector3 (-1.93f, -0.016f, 0f), 1f);
			GameObject.Find ("stitching (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("cap2").GetComponent <SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("GameObject"), new Vector3 (-1.93f, 0.074f, 0f), 1f);
			GameObject.Find ("wave").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds (1f);
			// In round 3 no new bottle enters; "bottel (2)" stops at x = -1.09 instead.
			iTween.MoveTo (GameObject.Find ("bottel (2)"), new Vector3 (-1.09f, -0.969f, 0f), 1f);
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("basket"), new Vector3 (3.16f, -2.32f, 0f), 1f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("second-page (1)").GetComponent<SpriteRenderer> ().enabled = true;
			// Drag is added only here, at the end of the last round, so "bottel" carries it only
			// after all three caps are shown.
			GameObject.Find ("bottel").AddComponent<Drag>();
		}
	}
	IEnumerator start_p()
	{
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("bottel"), new Vector3 (-1.959f, -0.969f, 0f), 1f);
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("wave").GetComponent <tk2dButton>().enabled = true;
	}
	public void nextbutton()
	{
		LoadingScene.SceneNumber = 9;
		SceneManager.LoadScene ("LoadingScene");
	}
}
