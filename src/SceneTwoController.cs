/*
 * Runs a timed scene sequence. On start it shows a bottom banner through DorbeVan, slides the
 * button in, and shows the second-page sprite a second later. Move_Button hides the page and
 * button, starts the road animators and truck sound, then hands off to Move_Button_p for the
 * background scroll and the ending. Objects are looked up by name on each use, so renaming one in
 * the scene breaks its lookup.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneTwoController : MonoBehaviour
{
	private void Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		iTween.MoveTo(GameObject.Find("button"), iTween.Hash("position", new Vector3(-3.356601f, -0.45f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		// start_p waits one second, which matches the one-second slide of the button, before it
		// shows the second-page sprite.
		StartCoroutine(start_p());
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape loads the scene one below the current build index.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	public void Move_Button()
	{
		GameObject.Find("second-page").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("truck (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("button").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("road-scene-").GetComponent<Animator>().enabled = true;
		GameObject.Find("road-scene- (1)").GetComponent<Animator>().enabled = true;
		StartCoroutine(Move_Button_p());
	}

	private IEnumerator Move_Button_p()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("BG"), iTween.Hash("position", new Vector3(-9.54f, 0f, 0f), "time", 10f, "easetype", iTween.EaseType.linear, "islocal", true));
		// The background starts 0.5 s after Move_Button and moves for 10 s, so it ends at 10.5 s;
		// this wait holds the end effects until 11.5 s.
		yield return new WaitForSeconds(11f);
		iTween.MoveTo(GameObject.Find("try"), iTween.Hash("position", new Vector3(19.54f, -1.97f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find("truck (1)").GetComponent<AudioSource>().Stop();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		// The second button slides in last, starting 12.5 s after Move_Button.
		iTween.MoveTo(GameObject.Find("button (1)"), iTween.Hash("position", new Vector3(3.48f, -1.84f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}

	public void OpenLoadingSceneThree()
	{
		// SceneNumber is set before the load so the value is already stored when LoadingScene is
		// loaded.
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene("LoadingScene");
	}

	public void OpenLoadingSceneTen()
	{
		LoadingScene.SceneNumber = 10;
		SceneManager.LoadScene("LoadingScene");
	}

	private IEnumerator start_p()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("second-page").GetComponent<SpriteRenderer>().enabled = true;
	}
}
