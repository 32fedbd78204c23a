/*
 * Walks each later scene from its start to its next button, checking positions, rotations, sounds,
 * fill amounts and banner requests at the moments the scenes' own timings reach them. Opens taps a
 * next button and follows the load through the loading scene, and EndEffect checks the effect that
 * plays when a scene's task is done. Scene 2 can lead to scene 3 or, through SceneTwoController,
 * to scene 10, and scene 11 leads home. The last tests cover the back key, the tk2d demo buttons,
 * taps on disabled buttons, and bottles that hold no Drag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

/// <summary>Scenes 2 to 11, the back key and the demo buttons.</summary>
public class StepScenesTests
{
	/// <summary>Taps a next button and checks that it opens the scene through the loading scene.</summary>
	static void Opens(string button, int scene)
	{
		Tap(button);
		// The button sets SceneNumber at once; the loading scene is active after a tenth of a
		// second, and the target index is loaded about a second later.
		Assert.Equal(scene, LoadingScene.SceneNumber);
		Host.Run(0.1f);
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
		Host.Run(1f);
		Assert.Equal(scene, Application.loadedLevel);
	}

	/// <summary>
	/// Each scene plays the fairy dust and the end sound together once its task is done.
	/// </summary>
	static bool EndEffect() => Playing("Spiral_02.1.2 Fairydust") && Playing("Scene_end_sound (1)");

	[Fact]
	public void Drive_scrolls_the_road_then_sends_the_truck_off_and_opens_scene_3_or_10()
	{
		Open(2);
		// After 1.1 seconds the button has slid to its start position and the bottom banner has
		// been requested.
		Host.Run(1.1f);
		Assert.Equal(DorbeVan.TeldetixAdPostion.Bottom, DorbeVan.bannerAskedFor);
		Assert.Equal(new Vector3(-3.356601f, -0.45f, 0f), At("button"));
		Assert.True(Shown("second-page"));
		Tap("button");
		// Tapping starts the drive: the page and the button hide, the button is disabled, and both
		// road animators run with the truck sound.
		Assert.False(Shown("second-page") || Shown("button") || Get<tk2dButton>("button").enabled);
		Assert.True(Playing("truck (1)"));
		Assert.True(Get<Animator>("road-scene-").enabled && Get<Animator>("road-scene- (1)").enabled);
		// After 10.6 seconds the background has scrolled to x -9.54 while the truck is still at
		// the origin; 2.1 seconds more take it off to the right.
		Host.Run(10.6f);
		Assert.Equal(new Vector3(-9.54f, 0f, 0f), At("BG"));
		Assert.Equal(new Vector3(0f, 0f, 0f), At("try"));
		Host.Run(2.1f);
		Assert.Equal(new Vector3(19.54f, -1.97f, 0f), At("try"));
		Assert.False(Playing("truck (1)"));
		Assert.True(EndEffect());
		Host.Run(1f);
		Assert.Equal(new Vector3(3.48f, -1.84f, 0f), At("button (1)"));
		Opens("button (1)", 3);
		Open(2);
		// Calling OpenLoadingSceneTen directly takes the other branch, which reaches scene 10
		// within 1.2 seconds.
		Get<SceneTwoController>("SceneTwoController").OpenLoadingSceneTen();
		Host.Run(1.2f);
		Assert.Equal(10, Application.loadedLevel);
	}

	[Fact]
	public void Wash_takes_three_dropped_tomatoes_under_the_shower_then_slides_next_in()
	{
		Open(3);
		Host.Run(0.1f);
		Assert.True(Shown("second-page (1)"));
		string[] tomatoes = { "tomatoe", "tomatoe (1)", "tomatoe (2)" };
		// Each washed tomato is set aside at its own x: 4.518, then 3.84, then 3.2.
		float[] aside = { 4.518f, 3.84f, 3.2f };
		for (int i = 0; i < 3; i++)
		{
			GameObject tomato = GameObject.Find(tomatoes[i]);
			Host.Drag(tomato, new Vector3(400f, 200f, 0f));
			// A dropped tomato snaps to the sink at (0.113, -2.322) and loses Drag, so it cannot
			// be moved while it is washed.
			Host.Trigger(tomato, GameObject.Find("sink"));
			Assert.Equal(new Vector3(0.113f, -2.322f, 0f), tomato.transform.position);
			Assert.Null(tomato.GetComponent<Drag>());
			// The shower button toggles: the first tap starts the water and particles, and the
			// second tap, two seconds later, stops them.
			Tap("buttonforshower");
			Host.Run(0.1f);
			Assert.True(Playing("shower_particl1") && Playing("shower water (1)"));
			Host.Run(2f);
			Tap("buttonforshower");
			Host.Run(0.1f);
			Assert.False(Playing("shower_particl1") || Playing("shower water (1)"));
			Host.Run(1.5f);
			Assert.Equal(new Vector3(aside[i], -2.318f, 0f), tomato.transform.position);
			if (i < 2)
			{
				// After each wash only the next tomato's BoxCollider is enabled, so the tomatoes
				// are washed in order.
				Assert.True(Get<BoxCollider>(tomatoes[i + 1]).enabled);
			}
		}
		Assert.True(EndEffect());
		Host.Run(0.5f);
		Assert.Equal(new Vector3(3.33f, 0.08835348f, 0f), At("next"));
		Opens("next", 4);
	}

	[Fact]
	public void Slice_cuts_three_tomatoes_filling_and_draining_the_progress_image()
	{
		Open(4);
		// After 4.1 seconds the first tomato is under the cutter and the bottom-left banner has
		// been requested.
		Host.Run(4.1f);
		Assert.Equal(DorbeVan.TeldetixAdPostion.BottomLeft, DorbeVan.bannerAskedFor);
		Assert.Equal(new Vector3(0.15f, -1.668f, 0f), At("tomatoe"));
		string[] sliced = { "tomotoessliced", "tomotoessliced (1)", "tomotoessliced (2)" };
		float[] slicedAt = { 3.91f, 2.7f, 1.92f };
		for (int i = 0; i < 3; i++)
		{
			Tap("onn");
			Assert.True(Playing("cuttingmachine (1)"));
			// A tap on onn starts the cutter sound and raises joke's sortingOrder to 12.
			Assert.Equal(12, Get<SpriteRenderer>("joke").sortingOrder);
			Host.Run(1.2f);
			// The progress Image fills to 1 within 1.2 seconds and drains back to 0, to three
			// places, about 3.2 seconds later.
			Assert.Equal(1f, Get<Image>("Image").fillAmount);
			Host.Run(2f);
			Assert.Equal(12, Get<SpriteRenderer>("onn").sortingOrder);
			Host.Run(1.2f);
			Assert.Equal(0.0, Get<Image>("Image").fillAmount, 3);
			Host.Run(2.7f);
			// Sliced pieces line up leftward at x 3.91, then 2.7, then 1.92.
			Assert.Equal(new Vector3(slicedAt[i], -1.694f, 0f), At(sliced[i]));
			if (i < 2)
			{
				Host.Run(1f);
				Assert.Equal(new Vector3(0.15f, -1.668f, 0f), At("tomatoe (" + (i + 1) + ")"));
				Assert.True(Get<tk2dButton>("onn").enabled);
			}
		}
		Assert.True(EndEffect());
		Assert.Equal(new Vector3(3.23f, 1.456218f, 0f), At("next"));
		// A tap after the third slice must leave counter at 3.
		Tap("onn");
		Assert.Equal(3, Get<kkscene_4>("kkscene_4").counter);
		Opens("next", 5);
	}

	[Fact]
	public void Season_pours_and_stops_four_items_then_the_ninth_tap_opens_scene_6()
	{
		Open(5);
		Host.Run(8.1f);
		Assert.Equal(DorbeVan.TeldetixAdPostion.BottomRight, DorbeVan.bannerAskedFor);
		string[] items = { "ssugar", "spice", "ginger", "salt" };
		// steps holds the x that jackozi reaches after each item; the move after the last item
		// takes a second longer, so that run is 5.1 seconds instead of 4.1.
		float[] steps = { -0.34f, 1.31f, 3f, 7.82f };
		for (int i = 0; i < 4; i++)
		{
			string pour = "part_thrd (" + (i + 1) + ")";
			Assert.True(Get<tk2dButton>(items[i]).enabled);
			Tap(items[i]);
			Host.Run(3.1f);
			// The first tap tilts the item to 65 degrees and starts the pour; the second tap stops
			// the pour, and the item then settles at -22 degrees.
			Assert.Equal(65f, GameObject.Find(items[i]).transform.eulerAngles.z);
			Assert.True(Playing(pour) && Playing("grains dropping (1)"));
			Tap(items[i]);
			Assert.False(Playing(pour) || Playing("grains dropping (1)"));
			Host.Run(i < 3 ? 4.1f : 5.1f);
			Assert.Equal(-22f, GameObject.Find(items[i]).transform.eulerAngles.z);
			Assert.Equal(steps[i], At("jackozi").x);
		}
		Assert.True(EndEffect());
		Assert.Equal(new Vector3(3.84f, -0.65f, 0f), At("next"));
		Opens("next", 6);
	}

	[Fact]
	public void Blend_starts_and_stops_the_blender_then_the_third_tap_opens_scene_7()
	{
		Open(6);
		Host.Run(3.6f);
		Assert.True(Shown("hand"));
		Tap("onn");
		// 5.7 seconds after the first tap the blender runs: 13 and offf show, 14, BLENDER and onn
		// hide, and 14 rests at -24.95 degrees.
		Host.Run(5.7f);
		Assert.True(Playing("cuttingmachine1 (1)") && Shown("13") && Shown("offf"));
		Assert.False(Shown("14") || Shown("BLENDER") || Shown("onn"));
		Assert.Equal(-24.95f, GameObject.Find("14").transform.eulerAngles.z);
		Tap("onn");
		Assert.False(Playing("cuttingmachine1 (1)"));
		// After the second tap, 5.6 seconds are enough for jackozi to reach (7.37, -1.07) and for
		// next to show.
		Host.Run(5.6f);
		Assert.Equal(new Vector3(7.37f, -1.07f, 0f), At("jackozi"));
		Assert.True(EndEffect() && Shown("next"));
		Opens("next", 7);
	}

	[Fact]
	public void Fill_fills_three_bottles_and_lines_them_up()
	{
		Open(7);
		Host.Run(2.1f);
		kkscene_7 fill = Get<kkscene_7>("kkscene_7");
		GameObject[] bottles = { fill.bottle1, fill.bottle2, fill.bottle3 };
		for (int i = 0; i < 3; i++)
		{
			// Each tap on background fills Image from 0 to 1 in about 1.7 seconds with the water
			// sound, and the sound stops 1.8 seconds later.
			Tap("background");
			Host.Run(0.1f);
			Assert.Equal(0f, Get<Image>("Image").fillAmount);
			Host.Run(1.7f);
			Assert.Equal(1f, Get<Image>("Image").fillAmount);
			Assert.True(Playing("shower water (1)"));
			Host.Run(1.8f);
			Assert.False(Playing("shower water (1)"));
			// Bottle i ends at x 3.5 - i, that is 3.5, then 2.5, then 1.5.
			Assert.Equal(new Vector3(3.5f - i, -0.5896751f, 0f), bottles[i].transform.position);
			if (i < 2)
			{
				Host.Run(1.5f);
				Assert.True(Get<tk2dButton>("background").enabled);
			}
		}
		Assert.True(EndEffect());
		Host.Run(1f);
		Assert.Equal(new Vector3(3.26f, 1.130602f, 0f), At("next"));
		Opens("next", 8);
	}

	[Fact]
	public void Cap_and_pack_caps_three_bottles_then_takes_them_into_the_basket_in_order()
	{
		Open(8);
		// After 2.1 seconds the first bottle is at the capping spot and the top-center banner has
		// been requested.
		Host.Run(2.1f);
		Assert.Equal(DorbeVan.TeldetixAdPostion.TopCenter, DorbeVan.bannerAskedFor);
		string[] bottles = { "bottel", "bottel (1)", "bottel (2)" };
		string[] caps = { "capp", "cap1", "cap2" };
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(new Vector3(-1.959f, -0.969f, 0f), At(bottles[i]));
			Tap("wave");
			// Each tap on wave caps the bottle, plays the stitching sound and moves GameObject to
			// (-1.93, -0.016); the run of 3.2 seconds that follows brings the next bottle into
			// place.
			Host.Run(1.1f);
			Assert.True(Shown(caps[i]) && Playing("stitching (1)"));
			Assert.Equal(new Vector3(-1.93f, -0.016f, 0f), At("GameObject"));
			Host.Run(3.2f);
		}
		Assert.Equal(new Vector3(3.16f, -2.32f, 0f), At("basket"));
		float[] placed = { 3.71f, 3.16f, 2.64f };
		for (int i = 0; i < 3; i++)
		{
			GameObject bottle = GameObject.Find(bottles[i]);
			if (i < 2)
			{
				// Before the current bottle is placed, the next one cannot be dragged to the
				// basket point.
				Host.Drag(GameObject.Find(bottles[i + 1]), new Vector3(672f, 192f, 0f));
				Assert.NotEqual(new Vector3(3f, -2f, 0f), At(bottles[i + 1]));
			}
			Host.Drag(bottle, new Vector3(672f, 192f, 0f));
			// Screen point (672, 192) maps to world (3, -2, 0).
			Assert.Equal(new Vector3(3f, -2f, 0f), bottle.transform.position);
			Host.Trigger(bottle, GameObject.Find("basket"));
			Host.Run(0.2f);
			// Each placed bottle snaps to x 3.71, then 3.16, then 2.64, loses its Drag, and the
			// next bottle then holds Drag.
			Assert.Equal(new Vector3(placed[i], -2.16f, 0f), bottle.transform.position);
			Assert.Null(bottle.GetComponent<Drag>());
			Assert.True(i == 2 || Get<Drag>(bottles[i + 1]) != null);
		}
		Assert.True(EndEffect());
		Assert.Equal(new Vector3(3.39f, 0.6558259f, 0f), At("next"));
		Opens("next", 9);
	}

	[Fact]
	public void Pour_uncaps_and_pours_the_bottle_then_brings_the_home_button()
	{
		// The pour scene is build index 11, and its home button sends SceneNumber 0.
		Open(11);
		Host.Run(1.1f);
		Assert.True(Shown("second-page"));
		Tap("bottel");
		Host.Run(1.6f);
		Assert.Null(GameObject.Find("cap"));
		Assert.True(Get<Image>("Image").enabled && Playing("shower water (1)"));
		// 1.6 seconds after the tap the cap is gone, the bottle is tipped to -134.73 degrees, and
		// Image and the water sound are on.
		Assert.Equal(-134.73f, GameObject.Find("bottel").transform.eulerAngles.z);
		Host.Run(1f);
		Assert.True(Shown("layer-2"));
		Host.Run(1f);
		Assert.False(Get<Image>("Image").enabled || Playing("shower water (1)"));
		// Three more seconds bring the bottle back to 0 degrees, play the end effect and move the
		// home button to its spot.
		Host.Run(3f);
		Assert.True(EndEffect());
		Assert.Equal(0f, GameObject.Find("bottel").transform.eulerAngles.z);
		Assert.Equal(new Vector3(2.19f, 0.2051017f, 0f), At("home-button"));
		Tap("home-button");
		Assert.Equal(0, LoadingScene.SceneNumber);
	}

	[Fact]
	public void Escape_loads_the_scene_one_build_index_lower()
	{
		foreach (int scene in new[] { 2, 3, 4, 5, 6, 7, 8, 11 })
		{
			Open(scene);
			Host.Run(0.1f);
			Host.Press(KeyCode.Escape);
			Host.Run(0.1f);
			// Each listed scene must have loaded its build index minus one within 0.2 seconds of
			// the key press.
			Assert.Equal(scene - 1, Application.loadedLevel);
		}
	}

	[Fact]
	public void Demo_buttons_spin_the_object_either_way_stop_it_and_reload_the_scene()
	{
		// The demo scene is built in place: a spinner with tk2dDemoButtonController, three buttons
		// that send SpinLeft, SpinRight and StopSpinning to it, and a reload button that calls
		// Reload on its own tk2dDemoReloadController.
		Host.Start(("demo", () =>
		{
			GameObject spinner = O("spinner", typeof(tk2dDemoButtonController));
			Button(O("left"), "SpinLeft", spinner);
			Button(O("right"), "SpinRight", spinner);
			Button(O("stop"), "StopSpinning", spinner);
			Button(O("reload", typeof(tk2dDemoReloadController)), "Reload", GameObject.Find("reload"));
		}));
		GameObject spinner = GameObject.Find("spinner");
		Tap("left");
		Host.Run(1f);
		// One second of SpinLeft turns the spinner to 4 degrees around y; two seconds of SpinRight
		// then take it back past zero to -4, so both directions spin at the same rate.
		Assert.Equal(4.0, spinner.transform.eulerAngles.y, 1);
		Tap("right");
		Host.Run(2f);
		Assert.Equal(-4.0, spinner.transform.eulerAngles.y, 1);
		Tap("stop");
		Host.Run(1f);
		// After stop the angle holds at -4.
		Assert.Equal(-4.0, spinner.transform.eulerAngles.y, 1);
		Tap("reload");
		Host.Run(0.1f);
		// Reload replaces the spinner with a new object at angle 0.
		Assert.NotSame(spinner, GameObject.Find("spinner"));
		Assert.Equal(0f, GameObject.Find("spinner").transform.eulerAngles.y);
	}

	[Fact]
	public void Taps_while_a_button_is_off_do_nothing()
	{
		Open(3);
		Host.Run(0.1f);
		// These taps come before the buttons are enabled, so each counter stays at 0.
		Tap("buttonforshower");
		Assert.Equal(0, Get<kkscene_3>("kkscene_3").counter);
		Open(4);
		Host.Run(0.5f);
		Tap("onn");
		Assert.Equal(0, Get<kkscene_4>("kkscene_4").counter);
	}

	[Fact]
	public void Only_the_bottle_that_holds_Drag_can_be_dragged()
	{
		Open(8);
		Host.Run(0.1f);
		foreach (string bottle in new[] { "bottel", "bottel (1)", "bottel (2)" })
		{
			// At 0.1 seconds each bottle stays at the origin when it is dragged.
			Host.Drag(GameObject.Find(bottle), new Vector3(672f, 192f, 0f));
			Assert.Equal(new Vector3(0f, 0f, 0f), At(bottle));
		}
	}
}
