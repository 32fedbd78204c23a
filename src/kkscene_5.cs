/*
 * Runs a seasoning scene in which four items, ssugar, spice, ginger and salt, each take two
 * presses. The first press tilts the item and starts its grains and sound. The second stops them,
 * tilts the item back and moves jackozi on toward the next item. tap advances the shared counter,
 * hides the current sprite and locks the current item's button, and tap_p then plays the step and
 * unlocks the right button when it is done. start_p slides everything in and unlocks the first
 * item, and a ninth call to tap passes scene 6 to LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class kkscene_5 : MonoBehaviour
{

	/// <summary>
	/// Press count shared by tap and tap_p. Item k owns counts 2k - 1 and 2k, so count 5 is
	/// ginger's first press and count 8 is salt's second.
	/// </summary>
	public int counter;
	// Use this for initialization
	void Start ()
	{
	DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomRight) ;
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
		// The increment comes before the checks and before tap_p starts, so both see the same new
		// count.
		counter = counter + 1;
		GameObject.Find ("click_sound (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();

		// Both counts of a pair lock the same item's button, which keeps the count fixed while
		// tap_p runs; for example, counts 3 and 4 both lock spice.
		if (counter == 1) {
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("ssugar").GetComponent<tk2dButton> ().enabled = false;
			StartCoroutine (tap_p());
		}
		if (counter == 2) {
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("ssugar").GetComponent<tk2dButton> ().enabled = false;
			StartCoroutine (tap_p());
			}
		if (counter == 3) {
			GameObject.Find ("second-page (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("spice").GetComponent<tk2dButton> ().enabled = false;
			StartCoroutine (tap_p());
			}
		if (counter == 4) {
			GameObject.Find ("second-page (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("spice").GetComponent<tk2dButton> ().enabled = false;
			StartCoroutine (tap_p());
			}
		if (counter == 5) {
			GameObject.Find ("second-page (2)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("ginger").GetComponent<tk2dButton> ().enabled = false;
			StartCoroutine (tap_p());
			}
		if (counter == 6) {
			GameObject.Find ("second-page (2)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("ginger").GetComponent<tk2dButton> ().enabled = false;
			StartCoroutine (tap_p());
			}
		if (counter == 7) {
			GameObject.Find ("second-page (3)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("salt").GetComponent<tk2dButton> ().enabled = false;
			StartCoroutine (tap_p());
			}
		if (counter == 8) {
			GameObject.Find ("second-page (3)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("salt").GetComponent<tk2dButton> ().enabled = false;
			StartCoroutine (tap_p());
			}
		// Count 9 skips tap_p and loads LoadingScene at once, with the static number set first
		// because LoadingScene reads it.
		if (counter == 9){
			LoadingScene.SceneNumber = 6;
			UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
		}
	}

	IEnumerator start_p ()
	{
		yield return new WaitForSeconds (1f);
		// After the one-second wait, slide times of 3 to 6 seconds make the items arrive one per
		// second, at 4, 5, 6 and 7 seconds, while jackozi arrives at 3.
		iTween.MoveTo (GameObject.Find ("jackozi"), new Vector3 (-3.41f, -1.012171f, 0f), 2f);
		iTween.MoveTo (GameObject.Find ("ssugar"), new Vector3 (-1.51f, 1.8f, 0f), 3f);
		iTween.MoveTo (GameObject.Find ("spice"), new Vector3 (0.29f, 1.8f, 0f), 4f);
		iTween.MoveTo (GameObject.Find ("ginger"), new Vector3 (1.91f, 1.8f, 0f), 5f);
		iTween.MoveTo (GameObject.Find ("salt"), new Vector3 (3.5f, 1.8f, 0f), 6f);
		// The six-second wait ends at 7 seconds, as salt arrives. jackozi then starts a
		// three-second move, and the sugar button unlocks at 8 seconds, before that move ends.
		yield return new WaitForSeconds (6f);
		iTween.MoveTo (GameObject.Find ("jackozi"), new Vector3 (-1.97f, -1.012171f, 0f), 3f);
		yield return new WaitForSeconds (1f);
		GameObject.Find ("ssugar").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
	}

	IEnumerator tap_p()
	{
		// Only one branch runs per start, because each branch unlocks a button only as its last
		// statement, after its final wait.
		if (counter == 1) {
			// On an item's first press it tilts to 65 degrees over a second and its grains and
			// sound start. Two seconds later the same item's button comes back for the second
			// press.
			iTween.RotateTo (GameObject.Find ("ssugar"), new Vector3 (0f, 0f, 65f), 1f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem> ().Play ();		
			GameObject.Find ("grains dropping (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("second-page").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("ssugar").GetComponent <tk2dButton> ().enabled = true;
		}
		if (counter == 2) {
			// On a second press the grains and sound stop first and the item turns to -22 degrees.
			// After two seconds jackozi moves right, to x -0.34, 1.31 and 3 for counts 2, 4 and 6.
			// The next item's sprite and button unlock one second later.
			GameObject.Find ("grains dropping (1)").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find ("ssugar"), new Vector3 (0f, 0f, (-22f)), 1f);
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("jackozi"), new Vector3 (-0.34f, -1.012171f, 0f), 2f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("second-page (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("spice").GetComponent<tk2dButton> ().enabled = true;
		}
		if (counter == 3) {
			iTween.RotateTo (GameObject.Find ("spice"), new Vector3 (0f, 0f, 65f), 1f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("part_thrd (2)").GetComponent<ParticleSystem> ().Play ();		
			// grains dropping (1) is the single audio source used for every item, so each second
			// press stops it before the next item starts it again.
			GameObject.Find ("grains dropping (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("second-page (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("spice").GetComponent<tk2dButton> ().enabled = true;
		}
		if (counter == 4) {
			GameObject.Find ("grains dropping (1)").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("part_thrd (2)").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find ("spice"), new Vector3 (0f, 0f, (-22f)), 1f);
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("jackozi"), new Vector3 (1.31f, -1.012171f, 0f), 2f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("second-page (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("ginger").GetComponent<tk2dButton> ().enabled = true;
		}
		if (counter == 5) {
			iTween.RotateTo (GameObject.Find ("ginger"), new Vector3 (0f, 0f, 65f), 1f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("part_thrd (3)").GetComponent<ParticleSystem> ().Play ();		
			GameObject.Find ("grains dropping (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("second-page (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("ginger").GetComponent<tk2dButton> ().enabled = true;
		}
		if (counter == 6) {
			GameObject.Find ("grains dropping (1)").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("part_thrd (3)").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find ("ginger"), new Vector3 (0f, 0f, (-22f)), 1f);
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("jackozi"), new Vector3 (3f, -1.012171f, 0f), 2f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("second-page (3)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("salt").GetComponent<tk2dButton> ().enabled = true;
		}
		if (counter == 7) {
			iTween.RotateTo (GameObject.Find ("salt"), new Vector3 (0f, 0f, 65f), 1f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("part_thrd (4)").GetComponent<ParticleSystem> ().Play ();		
			GameObject.Find ("grains dropping (1)").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("second-page (3)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("salt").GetComponent<tk2dButton> ().enabled = true;
		}
		if (counter == 8) {
			GameObject.Find ("grains dropping (1)").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("part_thrd (4)").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find ("salt"), new Vector3 (0f, 0f, (-22f)), 1f);
			// The last item waits three seconds, not two, before jackozi moves off to x 7.82. No
			// button is unlocked; the end particles and sound play and next slides into view.
			yield return new WaitForSeconds (3f);
			iTween.MoveTo (GameObject.Find ("jackozi"), new Vector3 (7.82f, -1.012171f, 0f), 2f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
			iTween.MoveTo (GameObject.Find ("next"), new Vector3(3.84f,-0.65f,0f), 1f);
		}
	}



	
	




}
