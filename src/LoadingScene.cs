using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the scene "LoadingScene": callers put a build index in SceneNumber and load this scene,
/// which opens that scene after a short wait (0 is the menu).
/// </summary>
public class LoadingScene : MonoBehaviour
{
	public static int SceneNumber;

	private void Start()
	{
		StartCoroutine(load_p());
	}

	private IEnumerator load_p()
	{
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene(SceneNumber);
	}
}
