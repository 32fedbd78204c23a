/*
 * Runs a cutting scene with three presses of the onn button. start_p slides the first tomato in
 * and enables onn. Each press routed to tap plays a cut sound, raises joke above onn, and starts
 * two coroutines that read the shared counter. tap_p fills the UI Image over about a second.
 * tap_p2 waits three seconds, restores the sprite order and starts tap_p3 to drain the Image, then
 * slides a sliced piece out and the next whole tomato in. The third press instead plays the end
 * effects and brings in next, and nextbutton passes scene 5 to LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class kkscene_4 : MonoBehaviour
{

	/// <summary>
	/// Number of presses so far, read by tap and tap_p2; it starts at the Inspector value, 0 by
	/// default.
	/// </summary>
	public int counter;

	// Use this for initialization
	void Start ()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomLeft) ;
		StartCoroutine (start_p ());

	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	}

	public void tap ()
	{
		counter = counter + 1;
		// Disabling onn holds counter fixed until tap_p2 re-enables it. For presses 1 and 2 that
		// comes seven seconds later, after waits of 3 + 2 + 1 + 1 s.
		GameObject.Find ("onn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
		if (counter == 1) {
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("cuttingmachine (1)").GetComponent<AudioSource> ().Play ();
			// Sorting order 12 draws joke over onn during the cut, and tap_p2 swaps the two values
			// back after three seconds.
			GameObject.Find ("onn").GetComponent<SpriteRenderer> ().sortingOrder=11;
				GameObject.Find ("joke").GetComponent<SpriteRenderer> ().sortingOrder=12;
			StartCoroutine (tap_p ());
			StartCoroutine (tap_p2 ());
		}
		if (counter == 2) {
			GameObject.Find ("cuttingmachine (1)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("onn").GetComponent<SpriteRenderer> ().sortingOrder=11;
			GameObject.Find ("joke").GetComponent<SpriteRenderer> ().sortingOrder=12;
			StartCoroutine (tap_p ());
			StartCoroutine (tap_p2 ());
		}
		if (counter == 3) {
			GameObject.Find ("cuttingmachine (1)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("onn").GetComponent<SpriteRenderer> ().sortingOrder=11;
			GameObject.Find ("joke").GetComponent<SpriteRenderer> ().sortingOrder=12;
			StartCoroutine (tap_p ());
			StartCoroutine (tap_p2 ());
		}
	}

	IEnumerator tap_p ()
	{
		float i = 0;
		// Float steps of 0.1 drift past 1 on the eleventh step, so the bound is 1.1 and Image clamps
		// the last value to a full 1.
		while (i <= 1.1) {
			
			GameObject.Find ("Image").GetComponent<Image> ().fillAmount = i;
			yield return new WaitForSeconds (.1f);
			i = i + .1f;

		}
	}

	IEnumerator start_p ()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("tomatoe"), new Vector3 (0.15f, -1.668f, 0f), 2f);
		// The button comes on at three seconds, one second before the two-second slide that began
		// at two seconds has finished.
		yield return new WaitForSeconds (1f);
		GameObject.Find ("onn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
	}

	IEnumerator tap_p2 ()
	{
		// tap starts tap_p2 right after the increment, so this check sees the new count. Counts 1
		// and 2 bring the next tomato, and count 3 finishes the scene.
		if (counter == 1) {
			yield return new WaitForSeconds (3f);
			GameObject.Find ("onn").GetComponent<SpriteRenderer> ().sortingOrder=12;
			GameObject.Find ("joke").GetComponent<SpriteRenderer> ().sortingOrder=11;
				// The drain starts at three seconds, well after tap_p has filled the Image at
				// about 1.1 seconds, so the two loops never write fillAmount at the same time.
				StartCoroutine (tap_p3());
			yield return new WaitForSeconds (2f);
			// Sliced pieces land further left on each press, at x 3.91, 2.7 and 1.92, while every
			// whole tomato stops at x 0.15.
			iTween.MoveTo (GameObject.Find ("tomotoessliced"), new Vector3 (3.91f, -1.694f, 0f), 2f);
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("tomatoe (1)"), new Vector3 (0.15f, -1.668f, 0f), 2f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("onn").GetComponent<tk2dButton> ().enabled = true;
		}
		if (counter == 2) {
			yield return new WaitForSeconds (3f);
			GameObject.Find ("onn").GetComponent<SpriteRenderer> ().sortingOrder=12;
			GameObject.Find ("joke").GetComponent<SpriteRenderer> ().sortingOrder=11;
			StartCoroutine (tap_p3());
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("tomotoessliced (1)"), new Vector3 (2.7f, -1.694f, 0f), 2f);
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("tomatoe (2)"), new Vector3 (0.15f, -1.668f, 0f), 2f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("onn").GetComponent<tk2dButton> ().enabled = true;
		}
		if (counter == 3) {

			yield return new WaitForSeconds (3f);
			GameObject.Find ("onn").GetComponent<SpriteRenderer> ().sortingOrder=12;
			GameObject.Find ("joke").GetComponent<SpriteRenderer> ().sortingOrder=11;
			StartCoroutine (tap_p3());
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("tomotoessliced (2)"), new Vector3 (1.92f, -1.694f, 0f), 2f);

			yield return new WaitForSeconds (1f);
			// Instead of bringing another tomato, count 3 plays the end particles and sound and
			// slides next to its on-screen spot, and onn is not re-enabled here.
			GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
			iTween.MoveTo (GameObject.Find ("next"), new Vector3(3.23f,1.456218f,0f), 1f);

		}
	
	}

	IEnumerator tap_p3 ()
	{
		float i = 1;
		// As in tap_p, the bound leaves room for float drift so that the last value is an empty 0.
		while (i >= -0.1) {

			GameObject.Find ("Image").GetComponent<Image> ().fillAmount = i;
			yield return new WaitForSeconds (.1f);
			i = i - .1f;

		}
	}

	public void nextbutton ()
	{
		// Same hand-off as the other scenes: the static number is set before LoadingScene loads.
		LoadingScene.SceneNumber = 5;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}


}
