/*
 * Steps through scene 1, where the shovel digs six spots, the packet sows four, the can waters two
 * plants, twelve tomatoes are picked into the bucket, and the bucket is loaded onto the truck.
 * OpenAt skips ahead by hiding the objects that an earlier step would have hidden, so each step
 * can be tested alone. Host.Run times follow the scene's own motions, and each check sits just
 * after a motion ends. The last test taps the truck's button and follows the load of scene 2
 * through the loading scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

/// <summary>Scene 1: dig, sow, water, pick and load the truck.</summary>
public class Scene1Tests
{
	/// <summary>
	/// The twelve tomatoes in the order Drop takes them; index 11 is the last, and dropping it
	/// frees the bucket.
	/// </summary>
	static readonly string[] tomatoes = { "tomatoes", "tomatoes (1)", "tomatoes (2)", "tomatoes (3)", "tomatoes (4)", "tomatoes (5)", "tomatoes (6)", "tomatoes (7)", "tomatoes (8)", "tomatoes (9)", "tomatoes (10)", "tomatoes (11)" };

	/// <summary>Scene 1 with the steps before the given one done, as their scripts leave them.</summary>
	static void OpenAt(string step)
	{
		Open(1);
		// With the shovel hidden, the dig counts as finished.
		GameObject.Find("rambaaaa").SetActive(false);
		// The seed packet stays for the sow step and is hidden for every later step.
		if (step != "sow")
		{
			GameObject.Find("Layer-0 (1)").SetActive(false);
		}
	}

	/// <summary>Drags tomatoes onto the bucket and drops them there.</summary>
	static void Drop(int from, int to)
	{
		// Drops from index from up to but not including to, so Drop(0, 11) leaves the twelfth
		// tomato for later.
		for (int i = from; i < to; i++)
		{
			GameObject tomato = GameObject.Find(tomatoes[i]);
			// Screen point (736, 192) must map to world (4, -2, 0), and the next line checks this
			// before the trigger fires.
			Host.Drag(tomato, new Vector3(736f, 192f, 0f));
			Assert.Equal(new Vector3(4f, -2f, 0f), tomato.transform.position);
			Host.Trigger(tomato, GameObject.Find("bucket"));
		}
		// A short run lets the last drop settle before the caller asserts.
		Host.Run(0.2f);
	}

	/// <summary>The spots 1.3, 2.2, 1.9, -1.1, -2.2 and -1.7 fling these stones and show this mud.</summary>
	[Fact]
	public void Dig_takes_the_shovel_through_its_six_spots_then_hides_it()
	{
		Open(1);
		GameObject shovel = GameObject.Find("rambaaaa");
		kkscene1animation dig = shovel.GetComponent<kkscene1animation>();
		// After 2.1 seconds the shovel has reached its first spot at (2.8, -0.4) and the hint hand
		// shows.
		Host.Run(2.1f);
		Assert.Equal(DorbeVan.TeldetixAdPostion.BottomCenter, DorbeVan.bannerAskedFor);
		Assert.Equal(new Vector3(2.8f, -0.4f, 0f), shovel.transform.position);
		Assert.True(dig.hand.activeSelf);
		// The three arrays line up by dig: at dig i the stone flies and the mud shows while the
		// pile is hidden, and 1.5 seconds later the stone hides and the pile shows.
		GameObject[] stones = { dig.mudstone3, dig.mudstone4, dig.mudstone5, dig.mudstone6, dig.mudstone9, dig.mudstone10 };
		GameObject[] muds = { dig.mud, dig.mud1, dig.mud2, dig.mud3, dig.mud4, dig.untitled1 };
		GameObject[] piles = { dig.mudstones, dig.mudstone1, dig.mudstone2, dig.mudstone7, dig.mudstone8, dig.mudstone11 };
		for (int i = 0; i < 6; i++)
		{
			Host.Tap(shovel);
			Assert.True(Playing("digging (1)"));
			// The button stays disabled while a dig plays and is enabled again 1.1 seconds later.
			Assert.False(shovel.GetComponent<tk2dButton>().enabled);
			Host.Run(1.1f);
			Assert.True(stones[i].activeSelf && muds[i].activeSelf && !piles[i].activeSelf);
			Assert.True(shovel.GetComponent<tk2dButton>().enabled);
			Host.Run(1.5f);
			Assert.False(stones[i].activeSelf);
			Assert.True(piles[i].activeSelf);
			// After the third dig the shovel needs two more seconds to move to x -0.9, where the
			// second hint hand shows.
			if (i == 2)
			{
				Host.Run(2f);
				Assert.Equal(-0.9f, shovel.transform.position.x);
				Assert.True(dig.hand1.activeSelf);
			}
			Assert.Equal(0f, shovel.transform.eulerAngles.z);
		}
		// The sixth dig leaves the shovel at x -2.1, and 0.7 seconds later it is hidden.
		Assert.Equal(-2.1f, shovel.transform.position.x);
		Host.Run(0.7f);
		Assert.False(shovel.activeSelf);
	}

	[Fact]
	public void A_tap_on_the_shovel_while_it_moves_does_nothing()
	{
		Open(1);
		GameObject shovel = GameObject.Find("rambaaaa");
		// One second in, the shovel is still moving to its first spot, so this tap must play no
		// digging sound.
		Host.Run(1f);
		Host.Tap(shovel);
		Assert.False(Playing("digging (1)"));
		Host.Run(1.1f);
		Host.Tap(shovel);
		Host.Run(1.1f);
		Host.Tap(shovel);
		Host.Run(1f);
		Assert.Equal(new Vector3(2f, -0.8f, 0f), shovel.transform.position);
		// mud1 shows only on the second dig, so it staying hidden means at most one of these taps
		// counted.
		Assert.False(shovel.GetComponent<kkscene1animation>().mud1.activeSelf);
	}

	[Fact]
	public void Sow_pours_the_seeds_on_four_spots_then_puts_the_packet_away()
	{
		OpenAt("sow");
		GameObject packet = GameObject.Find("Layer-0 (1)");
		// After 2.6 seconds the hint hand shows, and half a second later the packet is over its
		// first spot.
		Host.Run(2.6f);
		Assert.True(Shown("handforseedpack"));
		Host.Run(0.5f);
		Assert.Equal(new Vector3(2.2f, -1.3f, 0f), packet.transform.position);
		// spots holds where the packet waits before pours 2 to 4; after the fourth pour the packet
		// goes away instead.
		Vector3[] spots = { new Vector3(1.53f, -1.3f, 0f), new Vector3(-1.44f, -0.94f, 0f), new Vector3(-2.08f, -1.07f, 0f) };
		string[] pours = { "part_thrd", "part_thrd (1)", "part_thrd (2)", "part_thrd (3)" };
		for (int i = 0; i < 4; i++)
		{
			Tap("Layer-0 (1)");
			Host.Run(1f);
			// Each pour tilts the packet to 90 degrees and plays its own particle object with the
			// grain sound, and both stop about 2.1 seconds later.
			Assert.Equal(90f, packet.transform.eulerAngles.z);
			Assert.True(Playing(pours[i]) && Playing("grains dropping (1)"));
			Host.Run(1.9f);
			Assert.True(Shown("seeds (" + (i + 1) + ")"));
			Host.Run(0.2f);
			Assert.False(Playing(pours[i]) || Playing("grains dropping (1)"));
			if (i < 3)
			{
				Host.Run(1.5f);
				Assert.Equal(spots[i], packet.transform.position);
				Assert.True(Shown("handforseedpack (" + (i + 1) + ")"));
				Assert.True(packet.GetComponent<tk2dButton>().enabled);
			}
		}
		Host.Run(1f);
		Assert.False(packet.activeSelf);
		// A tap on the hidden packet must leave counter at 4.
		Host.Tap(packet);
		Assert.Equal(4, packet.GetComponent<seeds>().counter);
	}

	[Fact]
	public void Water_grows_both_plants_then_shows_the_tomatoes_and_brings_the_bucket()
	{
		OpenAt("water");
		GameObject can = GameObject.Find("kk_1watertank");
		Host.Run(2.1f);
		Assert.Equal(2.54f, can.transform.position.x);
		Assert.True(Shown("hand for water tank (1)"));
		Tap("kk_1watertank");
		Host.Run(0.7f);
		Assert.True(Playing("shower_particl1") && Playing("shower water (1)"));
		Host.Run(2.5f);
		Assert.True(Shown("8(1)"));
		// The first plant's GameObject grows to a scale of 0.7, checked to two places, and the
		// first two seed sprites are hidden by then.
		Assert.Equal(0.7, GameObject.Find("GameObject").transform.localScale.x, 2);
		Assert.False(Shown("seeds (1)") || Shown("seeds (2)"));
		Host.Run(4f);
		Assert.False(Playing("shower water (1)"));
		// Between waterings the can moves to (-0.96, -0.01) and a new hint hand shows.
		Assert.Equal(new Vector3(-0.96f, -0.01f, 0f), can.transform.position);
		Assert.True(Shown("handforseedpack (4)"));
		Tap("kk_1watertank");
		Host.Run(3.2f);
		Assert.True(Shown("8") && Playing("shower_particl1 (1)"));
		Assert.Equal(0.7, GameObject.Find("GameObject (1)").transform.localScale.x, 2);
		Assert.False(Shown("seeds (3)") || Shown("seeds (4)"));
		Host.Run(4f);
		// Once both plants are watered, all twelve tomatoes show; then the can leaves to x -8, and
		// 5.5 seconds later the bucket has arrived at (3.7, -1.7).
		Assert.All(tomatoes, name => Assert.True(Shown(name)));
		Host.Run(0.4f);
		Assert.Equal(new Vector3(-8f, 0f, 0f), can.transform.position);
		Host.Run(5.5f);
		Assert.Equal(new Vector3(3.7f, -1.7f, 0f), At("bucket"));
		Assert.True(Shown("handforseedpack (5)"));
		Tap("kk_1watertank");
		// A third tap must leave count at 2, since both waterings are done.
		Assert.Equal(2, can.GetComponent<watertank>().count);
	}

	[Fact]
	public void Pick_drops_each_tomato_in_its_slot_and_frees_the_bucket_after_the_twelfth()
	{
		OpenAt("pick");
		foreach (string name in tomatoes)
		{
			// Picking starts with the tomato sprites enabled, the state that watering leaves them
			// in.
			Get<SpriteRenderer>(name).enabled = true;
		}
		Host.Run(0.1f);
		// Tomatoes start at scale 0 and grow to 0.15 in about three seconds.
		Assert.Equal(0f, GameObject.Find("tomatoes").transform.localScale.x);
		Host.Run(3.1f);
		Assert.Equal(0.15, GameObject.Find("tomatoes").transform.localScale.x, 2);
		Drop(0, 11);
		// A dropped tomato stays in its slot: the first one sits at (4, -1.9), has lost Drag, and
		// does not move when dragged again.
		Assert.Equal(new Vector3(4f, -1.9f, 0f), At("tomatoes"));
		Assert.Null(Get<Drag>("tomatoes"));
		Assert.Equal(1, Get<scalingoftomatoes>("tomatoes").count);
		Host.Drag(GameObject.Find("tomatoes"), new Vector3(400f, 300f, 0f));
		Assert.Equal(new Vector3(4f, -1.9f, 0f), At("tomatoes"));
		Assert.Null(Get<Drag>("bucket"));
		// Until the twelfth tomato lands, the bucket has no Drag and the truck collider does not
		// exist.
		Assert.Null(GameObject.Find("collideroftruck"));
		Drop(11, 12);
		// Twelve distinct positions show that each tomato got its own slot.
		Assert.Equal(12, Array.ConvertAll(tomatoes, At).Distinct().Count());
		Assert.NotNull(Get<Drag>("bucket"));
		// Freeing the bucket gives it Drag and a 16 by 20 BoxCollider, and adds no Rigidbody.
		Assert.Equal(new Vector3(16f, 20f, 0f), Get<BoxCollider>("bucket").size);
		Assert.Null(Get<Rigidbody>("bucket"));
		Assert.NotNull(GameObject.Find("collideroftruck"));
		Host.Run(2f);
		Assert.Equal(new Vector3(-9.6f, 0.01f, 0f), At("game-sence-2"));
		Assert.True(Shown("handforseedpack (6)"));
		// The offset of tomato 5 from the bucket must not change, to four places, when the bucket
		// is dragged, so the tomatoes move with it.
		Vector3 before = At("tomatoes (5)") - At("bucket");
		Host.Drag(GameObject.Find("bucket"), new Vector3(400f, 300f, 0f));
		Assert.Equal(before.x, (At("tomatoes (5)") - At("bucket")).x, 4);
		Assert.Equal(before.y, (At("tomatoes (5)") - At("bucket")).y, 4);
	}

	[Fact]
	public void Bucket_in_the_truck_closes_it_and_its_button_opens_scene_2()
	{
		OpenAt("pick");
		Drop(0, 12);
		Host.Run(1f);
		GameObject bucket = GameObject.Find("bucket");
		Host.Drag(bucket, new Vector3(300f, 300f, 0f));
		// The drag moves the bucket, and the trigger with collideroftruck is what loads it onto
		// the truck.
		Host.Trigger(bucket, GameObject.Find("collideroftruck"));
		Assert.False(Shown("handforseedpack (6)"));
		Assert.Null(bucket.GetComponent<Drag>());
		// Loading the bucket hides the hint, removes its Drag and snaps it to (-1.6, 0.1).
		Assert.Equal(new Vector3(-1.6f, 0.1f, 0f), bucket.transform.position);
		Host.Run(1.1f);
		Assert.True(Playing("Spiral_02.1.2 Fairydust (1)") && Playing("Scene_end_sound (1)"));
		Host.Run(1f);
		// About two seconds after loading, the truck's side has closed at this position.
		Assert.Equal(new Vector3(-1.7313133f, -0.8f, 0f), At("sideoftruck (1)"));
		Tap("button");
		// The button only records 2 for the loading scene at once; scene 2 itself is loaded about
		// a second later.
		Assert.Equal(2, LoadingScene.SceneNumber);
		Host.Run(0.1f);
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
		Host.Run(1f);
		Assert.Equal(2, Application.loadedLevel);
	}
}
