/*
 * Runs one scene as a fixed six-step sequence driven by presses of the shower button. On start it
 * places a banner, shows a sprite and switches on the first tomato's collider. Each press routed
 * to showerbutton adds one to a shared counter, and showerbutton_p picks the step from that count.
 * Odd steps turn the shower animation, particles and water sound on, and even steps turn them off
 * and slide a tomato to a fixed spot. After the sixth step the next object slides into view, and
 * nextbutton passes scene number 4 to LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class kkscene_3 : MonoBehaviour
{

	/// <summary>
	/// Step index shared by showerbutton and showerbutton_p. Unity serializes it, so it starts at
	/// the Inspector value, 0 by default, and each press adds one before the coroutine reads it.
	/// </summary>
	public int counter;
	// Use this for initialization
	void Start ()
	{
	// The banner sits at bottom center here; the other scenes pass other positions.
	DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter) ;
	GameObject.Find ("second-page (1)").GetComponent<SpriteRenderer> ().enabled = true;
	// Only the first tomato's collider is on at start; steps 2 and 4 switch on the next ones.
	GameObject.Find ("tomatoe").GetComponent<BoxCollider> ().enabled = true;
	}
	void Update ()
	{
		// Escape loads the build index one below the current scene, for example from index 3 to
		// index 2.
		if (Input.GetKeyDown (KeyCode.Escape)) {
	Application.LoadLevel (Application.loadedLevel - 1);
	}
	}

	public void tomatoesbutton ()
	{
	
	}

	public void showerbutton ()
	{
		// The button is disabled before the count changes so that no second press can move counter
		// while a step is still waiting. Odd steps turn it back on as their last statement.
		GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
		counter = counter + 1;
		StartCoroutine (showerbutton_p());
	}

	IEnumerator  showerbutton_p ()
	{
	// These are separate ifs, not else-if, yet only one matches. Counter cannot change between the
	// checks, because an odd step re-enables the button only after its final wait, with nothing
	// left that yields.
	if (counter == 1) {
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
		
			GameObject.Find ("buttonforshower").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled = true;
		}
	if (counter == 2) {
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("buttonforshower").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (0.5f);

			// Steps 2, 4 and 6 slide tomatoe, tomatoe (1) and tomatoe (2) to x 4.518, 3.84 and
			// 3.2, and steps 2 and 4 then enable the next tomato's collider.
			iTween.MoveTo (GameObject.Find ("tomatoe"), new Vector3 (4.518f, -2.318f, 0f), 1f);
			yield return new WaitForSeconds (0.1f);
		GameObject.Find ("tomatoe (1)").GetComponent<BoxCollider> ().enabled = true;
		
	}
		if (counter == 3) {
			GameObject.Find ("buttonforshower").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
		GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled = true;
		}
		if (counter == 4) {
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("buttonforshower").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("tomatoe (1)"), new Vector3 (3.84f, -2.318f, 0f), 1f);
			yield return new WaitForSeconds (0.5f);

		GameObject.Find ("tomatoe (2)").GetComponent<BoxCollider> ().enabled = true;
		
	}
		if (counter == 5) {
			GameObject.Find ("buttonforshower").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
		GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled = true;
		}
		if (counter == 6) {
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("buttonforshower").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("shower water (1)").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("tomatoe (2)"), new Vector3 (3.2f, -2.318f, 0f), 1f);
			GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
			// The end particles and sound run for one second before next slides to its spot over
			// one more second.
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("next"), new Vector3(3.33f,0.08835348f,0f), 1f);
		}
	}
	IEnumerator tapbutton2_p()
	{
		
		yield return new WaitForSeconds (0.1f);

	}


	public void nextbutton ()
	{
		// LoadingScene reads this static number, so it is set before the LoadingScene scene is
		// loaded.
		LoadingScene.SceneNumber = 4;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}
}
