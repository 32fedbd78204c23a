/*
 * Drives the menu scene through Host, which starts a build list, advances time and sends taps and
 * key presses, then checks what Application, DorbeVan and the audio sources recorded. Most tests
 * begin with Host.Start(BuildList()). Scene loads are checked in two steps: a short run shows the
 * loading scene active, and about a second later the requested build index is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

/// <summary>The menu, its exit dialog, the music and the loading scene.</summary>
public class MenuTests
{
	[Fact]
	public void Menu_asks_for_its_banner_and_its_buttons_play_open_pages_and_start_scene_1()
	{
		// Each pair is a menu button and the page it must open, and the menu is restarted for each
		// pair.
		foreach ((string button, string page) in new[] { ("more", "http://play.google.com/store/apps/dev?id=0000000000000000000"), ("rateus", "https://play.google.com/store/apps/details?id=com.examplestudio.secondgame") })
		{
			Host.Start(BuildList());
			// A tenth of a second lets the menu's start-up run before the first tap.
			Host.Run(0.1f);
			Tap(button);
			Assert.Equal(page, Application.openedURL);
			Assert.True(Playing("click_sound (1)") && Playing("Gud (1)"));
		}
		Host.Start(BuildList());
		Host.Run(0.1f);
		Assert.Equal(DorbeVan.TeldetixAdPostion.BottomCenter, DorbeVan.bannerAskedFor);
		Tap("play");
		Assert.True(Playing("click_sound (1)") && Playing("Gud (1)"));
		// Play only records the target on LoadingScene at once; the loading scene becomes active
		// after the next run, and scene 1 about a second after that.
		Assert.Equal(1, LoadingScene.SceneNumber);
		Host.Run(0.1f);
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
		Host.Run(1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Escape_opens_the_exit_dialog_whose_buttons_rate_quit_show_more_and_close()
	{
		Host.Start(BuildList());
		Host.Press(KeyCode.Escape);
		Host.Run(0.1f);
		Assert.NotNull(GameObject.Find("exit"));
		// While the dialog is open, all three menu buttons must be disabled, and after close they
		// must all be enabled again.
		Assert.False(Get<Button>("play").enabled || Get<Button>("rateus").enabled || Get<Button>("more").enabled);
		Tap("rate");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.examplestudio.firstgame", Application.openedURL);
		Tap("moregames");
		Assert.Equal("https://play.google.com/store/apps/developer?id=ExampleStudio", Application.openedURL);
		Assert.False(Application.quitAsked);
		Tap("quit");
		Assert.True(Application.quitAsked);
		// Calling exit_btns with 5, which no dialog button sends here, must leave the dialog open.
		GameObject.Find("exit_script").GetComponent<exit_script>().exit_btns(5);
		Assert.NotNull(GameObject.Find("exit"));
		Tap("close");
		Assert.Null(GameObject.Find("exit"));
		Assert.True(Get<Button>("play").enabled && Get<Button>("rateus").enabled && Get<Button>("more").enabled);
	}

	[Fact]
	public void Menu_buttons_ignore_taps_while_the_exit_dialog_is_open()
	{
		Host.Start(BuildList());
		Host.Press(KeyCode.Escape);
		Host.Run(0.1f);
		Tap("play");
		Tap("rateus");
		Tap("more");
		// A second and a half is longer than the loading scene needs, so a load started by play
		// would have finished by now.
		Host.Run(1.5f);
		Assert.False(Playing("click_sound (1)"));
		Assert.Null(Application.openedURL);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Music_object_keeps_playing_through_scene_loads()
	{
		Host.Start(BuildList());
		Host.Run(0.1f);
		GameObject music = GameObject.Find("music");
		Tap("play");
		Host.Run(1.5f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(GameObject.Find("play"));
		Assert.Same(music, GameObject.Find("music"));
		Assert.True(Playing("music"));
		// Coming back to the menu keeps the one copy that plays; the menu's own copy goes.
		Open(11);
		// The copy found in scene 11 is kept so that Assert.Same can show this copy is the one
		// that survives the trip home.
		music = GameObject.Find("music");
		Tap("home-button");
		Host.Run(1.5f);
		Assert.Equal(0, Application.loadedLevel);
		// Assert.Single fails if more than one BgSoundScript is alive after the menu reloads.
		Assert.Same(music, Assert.Single(Object.FindObjectsOfType<BgSoundScript>()).gameObject);
		Assert.True(Playing("music"));
	}

	[Fact]
	public void Loading_scene_opens_the_scene_its_caller_asked_for_after_a_short_wait()
	{
		Open(11);
		Tap("home-button");
		// After half a second the loading scene is still active, so its wait is longer than that;
		// one more second finishes it.
		Host.Run(0.5f);
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
		Host.Run(1f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("play"));
	}
}
