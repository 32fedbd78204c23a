/*
 * Runs a three-step tap sequence in one scene. start_p slides "jackozi" in and enables the "onn"
 * button. Each call to tap increments counter and starts tap_p, which reads counter to pick the
 * step. Step one flips the on/off sprites, turns "14" and swaps it for "13". Step two turns "13"
 * back, sends "jackozi" away and reveals "next". The third tap hands over to LoadingScene with
 * scene number 7.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class kkscene_6 : MonoBehaviour {
	
	public int counter = 0;




	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);

		StartCoroutine (start_p ());
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape loads the scene whose build index is one below the current one.
			Application.LoadLevel(Application.loadedLevel -1);
		}
	}
	public void tap()
	{
		counter = counter + 1;
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem>().Play();
		if (counter == 1) {
			GameObject.Find ("hand").GetComponent <SpriteRenderer>().enabled = false;
			// The button stays disabled while the step plays, which keeps counter from advancing
			// until the step's coroutine re-enables it.
			GameObject.Find ("onn").GetComponent <tk2dButton>().enabled = false;
			StartCoroutine (tap_p ());
		}
		if (counter == 2) {
			GameObject.Find ("hand").GetComponent <SpriteRenderer>().enabled = false;	
			GameObject.Find ("onn").GetComponent <tk2dButton>().enabled = false;
			StartCoroutine (tap_p ());
		}
		if (counter == 3) {
			// SceneNumber is a static value, so it is still set after the scene change; the third
			// tap sets it to 7.
			LoadingScene.SceneNumber = 7;
			SceneManager.LoadScene ("LoadingScene");

		}
	}
	IEnumerator start_p()
	{
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("jackozi"),new Vector3(0.67f,-1.07f,0f),1f);
		// The button is enabled 1 s after the 1 s move begins, as "jackozi" arrives; the hand
		// sprite follows 0.5 s later.
		yield return new WaitForSeconds(1f);
		GameObject.Find ("onn").GetComponent <tk2dButton>().enabled = true;	
		GameObject.Find ("hand").GetComponent <Animator>().enabled = true;
		yield return new  WaitForSeconds(0.5f);
		GameObject.Find ("hand").GetComponent <SpriteRenderer>().enabled = true;

	}
	IEnumerator tap_p()
	{
		// The branch is chosen from counter when the coroutine starts. tap has already disabled
		// "onn", so counter holds still for the whole step.
		if (counter == 1) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("onn").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("offf").GetComponent <SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.5f);
			// A new 1 s turn starts every 0.5 s, so consecutive tweens overlap and "14" steps by
			// about 5 degrees to -24.95 over roughly 3 seconds.
			iTween.RotateTo (GameObject.Find ("14"), new Vector3 (0, 0, -5.95f), 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("14"), new Vector3 (0, 0, -10.95f), 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("14"), new Vector3 (0, 0, -15.95f), 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("14"), new Vector3 (0, 0, -20.95f), 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("14"), new Vector3 (0, 0, -24.95f), 1f);
			// At full turn, sprite "14" is swapped for "13" and "BLENDER" is hidden while the
			// machine sound plays.
			GameObject.Find ("cuttingmachine1 (1)").GetComponent <AudioSource> ().Play ();
			GameObject.Find ("13").GetComponent <SpriteRenderer> ().enabled = true;
			GameObject.Find ("14").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("BLENDER").GetComponent <SpriteRenderer> ().enabled = false;
			yield return new WaitForSeconds (3f);
			GameObject.Find ("hand").GetComponent <SpriteRenderer>().enabled = true;
			GameObject.Find ("onn").GetComponent <tk2dButton>().enabled = true;

		}
		if (counter == 2) {
			GameObject.Find ("onn").GetComponent <SpriteRenderer> ().enabled = true;
			GameObject.Find ("offf").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("cuttingmachine1 (1)").GetComponent <AudioSource> ().Stop ();
			yield return new WaitForSeconds (0.5f);
			// Mirrors step one: "13" turns back through the same angles, ending at 0.95 rather
			// than 0.
			iTween.RotateTo (GameObject.Find ("13"), new Vector3 (0, 0, -20.95f), 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("13"), new Vector3 (0, 0, -15.95f), 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("13"), new Vector3 (0, 0, -10.95f), 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("13"), new Vector3 (0, 0, -5.95f), 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("13"), new Vector3 (0, 0, 0.95f), 1f);
			yield return new WaitForSeconds (2f);
			iTween.MoveTo(GameObject.Find("jackozi"),new Vector3(7.37f,-1.07f,0),1f);
			GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1f);
			// "onn" is not re-enabled after this step; the "next" sprite and button are shown
			// instead.
			GameObject.Find ("next").GetComponent <SpriteRenderer>().enabled = true;
			GameObject.Find ("next").GetComponent <tk2dButton>().enabled = true;
			yield return new WaitForSeconds (1f);

		}
	}
}
