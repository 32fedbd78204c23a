using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the host's part that Unity's player does. It gives the build list, runs the menu
/// (build index 0), taps play and runs until scene 1 is loaded through the loading scene.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host.Start(BuildList());
		Host.Run(0.5f);
		Console.WriteLine("Banner asked for: " + DorbeVan.bannerAskedFor);
		Console.WriteLine("Tap play");
		Host.Tap(GameObject.Find("play"));
		Host.Run(0.1f);
		Console.WriteLine("Scene now loaded: " + SceneManager.GetActiveScene().name);
		Host.Run(1.5f);
		Console.WriteLine("Scene now loaded: " + SceneManager.GetActiveScene().name + " (build index " + Application.loadedLevel + ")");
	}

	/// <summary>The menu, then scenes 1 to 11 by name, then "LoadingScene".</summary>
	public static (string name, Action create)[] BuildList()
	{
		(string, Action)[] scenes = new (string, Action)[13];
		scenes[0] = ("menu", Menu);
		for (int i = 1; i <= 11; i++)
		{
			scenes[i] = ("scene " + i, () => { });
		}
		scenes[12] = ("LoadingScene", () => new GameObject("LoadingScene").AddComponent<LoadingScene>());
		return scenes;
	}

	/// <summary>The menu's objects, as the scene holds them.</summary>
	public static void Menu()
	{
		kkmainmenubuttons menu = new GameObject("menu").AddComponent<kkmainmenubuttons>();
		new GameObject("play").AddComponent<Button>().onClick.AddListener(menu.playbutton);
		new GameObject("rateus").AddComponent<Button>().onClick.AddListener(menu.rateus);
		new GameObject("more").AddComponent<Button>().onClick.AddListener(menu.moregames);
		new GameObject("click_sound (1)").AddComponent<AudioSource>();
		new GameObject("Gud (1)").AddComponent<ParticleSystem>();
		exit_script exit = new GameObject("exit_script").AddComponent<exit_script>();
		exit.exit = new GameObject("exit");
		string[] buttons = { "rate", "quit", "close", "moregames" };
		for (int i = 0; i < buttons.Length; i++)
		{
			int btn = i + 1;
			GameObject button = new GameObject(buttons[i]);
			button.transform.parent = exit.exit.transform;
			button.AddComponent<Button>().onClick.AddListener(() => exit.exit_btns(btn));
		}
		exit.exit.SetActive(false);
		GameObject music = new GameObject("music");
		music.AddComponent<BgSoundScript>();
		// The music plays on awake.
		music.AddComponent<AudioSource>().Play();
	}
}
