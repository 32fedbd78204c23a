/*
 * Plays a three-round filling sequence. start_p slides the empty bottle into place and enables the
 * "background" button. Each tap disables that button, bumps counter and starts tap_p for that
 * round. A round plays the water pour while filling raises the "Image" fill amount. It then shows
 * a filled bottle, resets the fill image and brings the empty bottle back in. After the third
 * round "next" slides in, and nextbutton goes to LoadingScene with scene number 8.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class kkscene_7 : MonoBehaviour {
	public int counter;
	/// <summary>
	/// Set from the Inspector, one per round; tap_p activates each with SetActive(true) and moves
	/// it into its place in the row.
	/// </summary>
	public GameObject bottle1,bottle2,bottle3;
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);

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
		counter = counter + 1;
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem>().Play();
		// Disabled here and re-enabled only at the end of rounds 1 and 2, so a new round cannot
		// start while one is playing.
		GameObject.Find ("background").GetComponent <tk2dButton>().enabled = false;
		GameObject.Find ("background").GetComponent <Animator>().enabled = true;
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
		// Round 1 does not enable "Image" at its start, unlike rounds 2 and 3. Every round ends by
		// disabling it, so the later rounds must turn it back on.
		if (counter == 1) {
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Image (1)").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Image (1)").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Play ();
			// filling runs on its own while this coroutine waits 2 s, so the fill ramp of about
			// 1.1 s finishes before the water sound stops and fillAmount is reset.
			StartCoroutine (filling ());
			yield return new WaitForSeconds (2);
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Image (1)").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Image (1)").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("background").GetComponent <Animator>().enabled = false;
			bottle1.SetActive (true);
			GameObject.Find ("bottel-empty").GetComponent<SpriteRenderer> ().enabled = false;
			// The empty bottle is hidden and jumped far left with a 0.1 s tween. After the 2 s
			// wait it reappears there and slides back to x = -0.94.
			iTween.MoveTo (GameObject.Find ("bottel-empty"), new Vector3 (-5.64f, -1f, 0f), 0.1f);
			GameObject.Find ("Image").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Image").GetComponent<Image> ().fillAmount = 0.0f;
			// Filled bottles line up 1 unit apart: round 1 at x = 3.5, round 2 at 2.5, round 3 at
			// 1.5.
			iTween.MoveTo (bottle1, new Vector3 (3.5f, -0.5896751f, 0f), 1f);
			yield return new WaitForSeconds (2f);
			GameObject.Find ("bottel-empty").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("bottel-empty"), new Vector3 (-0.94f, -1, 0f), 1.5f);
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("background").GetComponent <tk2dButton>().enabled = true;


		}
		if (counter == 2) {
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Image").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Image (1)").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Image (1)").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Play ();
			StartCoroutine (filling ());
			yield return new WaitForSeconds (2f);
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Image (1)").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Image (1)").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("background").GetComponent <Animator>().enabled = false;
			bottle2.SetActive (true);
			GameObject.Find ("bottel-empty").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("bottel-empty"), new Vector3 (-5.64f, -1f, 0f), 0.1f);
			GameObject.Find ("Image").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Image").GetComponent<Image> ().fillAmount = 0.0f;
			iTween.MoveTo (bottle2, new Vector3 (2.5f, -0.5896751f, 0f), 1f);
			yield return new WaitForSeconds (2f);
			GameObject.Find ("bottel-empty").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("bottel-empty"), new Vector3 (-0.94f, -1, 0f), 1.5f);
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("background").GetComponent <tk2dButton>().enabled = true;

		}
		if (counter == 3) {
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Image").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Image (1)").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Image (1)").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Play ();
			StartCoroutine (filling ());
			yield return new WaitForSeconds (2f);
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Image (1)").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Image (1)").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("background").GetComponent <Animator>().enabled = false;
			bottle3.SetActive (true);
			GameObject.Find ("bottel-empty").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("bottel-empty"), new Vector3 (-5.64f, -1f, 0f), 0.1f);
			GameObject.Find ("Image").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Image").GetComponent<Image> ().fillAmount = 0.0f;
			iTween.MoveTo (bottle3, new Vector3 (1.5f, -0.5896751f, 0f), 1f);
			GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1f);
			// Round 3 does not re-enable the background button; "next" is moved into view instead.
			iTween.MoveTo(GameObject.Find("next"),new Vector3( 3.26f, 1.130602f, 0f),1f);
		}
	}
	IEnumerator filling()
	{
		// i grows by 0.1 every 0.1 s while i <= 1.1, giving 0, 0.1 … 1.0 and possibly a step near
		// 1.1, which Image clamps to 1.
		float i = 0.0f;
		while (i <= 1.1) {
			GameObject.Find ("Image").GetComponent<Image> ().fillAmount = i;
			yield return new WaitForSeconds(0.10f);
			i = i + 0.1f;
		}
	}
	IEnumerator start_p()
	{
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("bottel-empty"), new Vector3 (-0.94f, -1, 0f), 1.5f);
		yield return new WaitForSeconds (1f);
		// The button is enabled 1 s into the 1.5 s move, before the bottle has arrived.
		GameObject.Find ("background").GetComponent <tk2dButton>().enabled = true;
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
	}
	public void nextbutton()
	{
		LoadingScene.SceneNumber = 8;
		SceneManager.LoadScene ("LoadingScene");
	}
}
