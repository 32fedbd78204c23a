/*
 * Reacts to anything entering this object's trigger. It fixes the bucket in place and closes the
 * truck side, then after one second plays the end effects and activates the assigned button.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class collideroftruck : MonoBehaviour
{
	public GameObject button;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter()
	{
		GameObject.Find("handforseedpack (6)").GetComponent<SpriteRenderer>().enabled = false;
		// Removing Drag stops further dragging, so the position set next stays put.
		Destroy(GameObject.Find("bucket").GetComponent<Drag>());
		GameObject.Find("bucket").transform.position = new Vector3(-1.6f, 0.1f, 0f);
		iTween.MoveTo(GameObject.Find("sideoftruck (1)"), new Vector3(-1.7313133f, -0.8f, 0f), 2f);
		StartCoroutine(activebutton());
	}

	public void OpenLoadingScene()
	{
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene("LoadingScene");
	}

	private IEnumerator activebutton()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("Spiral_02.1.2 Fairydust (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
		button.SetActive(true);
	}
}
