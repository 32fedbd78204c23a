using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine stand-in is one world, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's build list as the start gives it, with scenes 1 to 11 holding their objects by name,
/// the public fields wired and each tk2dButton aimed at its handler, as the scenes hold them.
/// </summary>
static class Scenes
{
	public static (string name, Action create)[] BuildList()
	{
		(string name, Action create)[] scenes = Program.BuildList();
		// Index 0 stays null and is never read, since the loop starts at 1; build indexes 9 and 10
		// stay empty scenes, and index 12 keeps the loading scene from the start's list.
		Action[] create = { null, Scene1, Scene2, Scene3, Scene4, Scene5, Scene6, Scene7, Scene8, () => { }, () => { }, Scene11 };
		for (int i = 1; i <= 11; i++)
		{
			// Array elements are variables, so this writes into the tuple in the array itself.
			scenes[i].create = create[i];
		}
		return scenes;
	}

	/// <summary>Starts the game and loads the scene of that build index, as a caller would.</summary>
	public static void Open(int index)
	{
		// Start loads build index 0, the menu, at once.
		Host.Start(BuildList());
		// LoadScene only marks the index as pending.
		SceneManager.LoadScene(index);
		// Time.deltaTime divided by itself rounds to one frame: the menu's behaviours start and
		// update once, then the scene loads at the frame's end, so its objects exist but their
		// Start waits for the next Run.
		Host.Run(Time.deltaTime);
	}

	/// <summary>
	/// Find skips inactive objects, so a hidden or missing name throws a NullReferenceException
	/// here, whereas Tap does nothing because Host.Tap returns on null.
	/// </summary>
	public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

	public static void Tap(string name) => Host.Tap(GameObject.Find(name));

	public static Vector3 At(string name) => GameObject.Find(name).transform.position;

	public static bool Shown(string name) => Get<SpriteRenderer>(name).enabled;

	/// <summary>
	/// An object with an AudioSource answers with it; any other object must hold a ParticleSystem.
	/// </summary>
	public static bool Playing(string name) => GameObject.Find(name).GetComponent<AudioSource>()?.isPlaying ?? Get<ParticleSystem>(name).isPlaying;

	public static GameObject O(string name, params Type[] types)
	{
		GameObject o = new GameObject(name);
		foreach (Type type in types)
		{
			// The Transform comes from the GameObject constructor, so types lists only the extra
			// components.
			o.AddComponent(type);
		}
		return o;
	}

	/// <summary>An object whose behaviours start switched off.</summary>
	static GameObject Off(string name, params Type[] types)
	{
		GameObject o = new GameObject(name);
		// Each type must derive from Behaviour for the cast; off, a SpriteRenderer stays hidden
		// and a Collider takes no drags.
		foreach (Type type in types)
		{
			((Behaviour)o.AddComponent(type)).enabled = false;
		}
		return o;
	}

	/// <summary>Objects with one component each, or none; sprites start hidden.</summary>
	static void Many(Type type, params string[] names)
	{
		foreach (string name in names)
		{
			// Sprites go through Off so that Shown is false until a script enables them; a null
			// type gives an object with only its Transform.
			if (type == typeof(SpriteRenderer))
			{
				Off(name, type);
			}
			else
			{
				O(name, type == null ? Type.EmptyTypes : new[] { type });
			}
		}
	}

	/// <summary>
	/// A tap on o sends message to every behaviour on target; with enabled false taps do nothing
	/// until a script turns the button on. Returning o lets a button be built inline.
	/// </summary>
	public static GameObject Button(GameObject o, string message, GameObject target, bool enabled = true)
	{
		tk2dButton button = o.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = enabled;
		return o;
	}

	/// <summary>Each public GameObject field gets an inactive object of its name.</summary>
	static void Wire(MonoBehaviour script)
	{
		// GetFields returns only public fields, and only a field typed exactly GameObject is
		// filled.
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				GameObject o = O(field.Name);
				// Inactive, so GameObject.Find cannot reach it until the script activates it; as a
				// root object it goes at the next load.
				o.SetActive(false);
				field.SetValue(script, o);
			}
		}
	}

	/// <summary>What every step scene holds: the camera, the click and the end effects.</summary>
	static void Common()
	{
		// Camera.main looks up this name, and Drag converts pointer pixels to world points through
		// it.
		O("Main Camera", typeof(Camera));
		Many(typeof(AudioSource), "click_sound (1)", "Scene_end_sound (1)");
		Many(typeof(ParticleSystem), "Gud (1)", "Spiral_02.1.2 Fairydust");
	}

	static void Scene1()
	{
		Common();
		Many(typeof(AudioSource), "digging (1)", "grains dropping (1)", "shower water (1)");
		Many(typeof(ParticleSystem), "part_thrd", "part_thrd (1)", "part_thrd (2)", "part_thrd (3)", "shower_particl1", "shower_particl1 (1)", "Spiral_02.1.2 Fairydust (1)");
		Many(typeof(SpriteRenderer), "handforseedpack", "handforseedpack (1)", "handforseedpack (2)", "handforseedpack (3)", "handforseedpack (4)", "handforseedpack (5)", "handforseedpack (6)", "hand for water tank (1)", "seeds (1)", "seeds (2)", "seeds (3)", "seeds (4)", "8(1)", "8");
		Many(null, "GameObject", "GameObject (1)", "game-sence-2", "sideoftruck (1)");
		GameObject shovel = O("rambaaaa");
		shovel.transform.position = new Vector3(6f, -0.4f, 0f);
		kkscene1animation dig = shovel.AddComponent<kkscene1animation>();
		Wire(dig);
		// Replaces the inactive "rambaaaa" that Wire made; that one stays in the world, but Find
		// skips it.
		dig.rambaaaa = shovel;
		Button(shovel, "move", shovel);
		GameObject packet = O("Layer-0 (1)");
		packet.transform.position = new Vector3(6f, -1.3f, 0f);
		packet.AddComponent<seeds>().rambe = shovel;
		Button(packet, "tap", packet);
		GameObject can = O("kk_1watertank");
		can.transform.position = new Vector3(7f, -0.36f, 0f);
		can.AddComponent<watertank>().seedspack = packet;
		Button(can, "tap", can, false);
		Type[] slots = { typeof(t), typeof(t1), typeof(t2), typeof(t3), typeof(t4), typeof(t5), typeof(t6), typeof(t7), typeof(t8), typeof(t9), typeof(t10), typeof(t11) };
		for (int i = 0; i < 12; i++)
		{
			GameObject tomato = Off(i == 0 ? "tomatoes" : "tomatoes (" + i + ")", typeof(SpriteRenderer));
			// Spaced along x from -3 to 2.5; for example i = 4 sits at -1.
			tomato.transform.position = new Vector3(-3f + i * 0.5f, 1f, 0f);
			// The collider lets Host.Drag move the tomato, and Drag then follows the pointer.
			tomato.AddComponent<BoxCollider>();
			tomato.AddComponent<Drag>();
			// slots[i] gives each tomato its own script type, t for the first and t11 for the
			// last.
			tomato.AddComponent(slots[i]);
			// The scene holds 0; test waits for each to reach 1 after its drop.
			tomato.AddComponent<scalingoftomatoes>().count = 0;
		}
		test bucket = O("bucket", typeof(Rigidbody)).AddComponent<test>();
		bucket.collideroftruck = O("collideroftruck", typeof(BoxCollider));
		collideroftruck truck = bucket.collideroftruck.AddComponent<collideroftruck>();
		// The button is a root object, not a child of the truck's collider, so it must be switched
		// off on its own.
		truck.button = Button(O("button"), "OpenLoadingScene", truck.gameObject);
		truck.button.SetActive(false);
		truck.gameObject.SetActive(false);
	}

	static void Scene2()
	{
		Common();
		GameObject control = O("SceneTwoController", typeof(SceneTwoController));
		Button(O("button", typeof(SpriteRenderer)), "Move_Button", control);
		Button(O("button (1)"), "OpenLoadingSceneThree", control);
		Many(typeof(SpriteRenderer), "second-page");
		Many(typeof(AudioSource), "truck (1)");
		Off("road-scene-", typeof(Animator));
		Off("road-scene- (1)", typeof(Animator));
		Many(null, "BG", "try");
	}

	static void Scene3()
	{
		Common();
		GameObject control = O("kkscene_3", typeof(kkscene_3));
		Many(typeof(SpriteRenderer), "second-page (1)", "second-page");
		foreach (string name in new[] { "tomatoe", "tomatoe (1)", "tomatoe (2)" })
		{
			// The collider starts disabled, so Host.Drag leaves these tomatoes in place until a
			// script enables it.
			Off(name, typeof(BoxCollider)).AddComponent<Drag>();
		}
		// Both the button and its Animator start off.
		Button(Off("buttonforshower", typeof(Animator)), "showerbutton", control, false);
		Many(typeof(ParticleSystem), "shower_particl1");
		Many(typeof(AudioSource), "shower water (1)");
		Button(O("next"), "nextbutton", control);
		O("sink", typeof(BoxCollider), typeof(triggerdetectionoftomatoes));
	}

	static void Scene4()
	{
		Common();
		GameObject control = O("kkscene_4", typeof(kkscene_4));
		Button(O("onn", typeof(SpriteRenderer)), "tap", control, false);
		O("joke", typeof(SpriteRenderer));
		Many(typeof(SpriteRenderer), "second-page");
		Many(typeof(AudioSource), "cuttingmachine (1)");
		// fillAmount is clamped to 0..1, so 0 starts the bar empty.
		O("Image", typeof(Image)).GetComponent<Image>().fillAmount = 0f;
		Many(null, "tomatoe", "tomatoe (1)", "tomatoe (2)", "tomotoessliced", "tomotoessliced (1)", "tomotoessliced (2)");
		Button(O("next"), "nextbutton", control);
	}

	static void Scene5()
	{
		Common();
		GameObject control = O("kkscene_5", typeof(kkscene_5));
		foreach (string item in new[] { "ssugar", "spice", "ginger", "salt" })
		{
			// The four ingredient buttons start disabled, while next, sending the same message to
			// the same controller, starts enabled.
			Button(O(item), "tap", control, false);
		}
		Button(O("next"), "tap", control);
		Many(typeof(SpriteRenderer), "second-page", "second-page (1)", "second-page (2)", "second-page (3)");
		Many(typeof(ParticleSystem), "part_thrd (1)", "part_thrd (2)", "part_thrd (3)", "part_thrd (4)");
		Many(typeof(AudioSource), "grains dropping (1)");
		Many(null, "jackozi");
	}

	static void Scene6()
	{
		Common();
		GameObject control = O("kkscene_6", typeof(kkscene_6));
		Off("hand", typeof(SpriteRenderer), typeof(Animator));
		Button(O("onn", typeof(SpriteRenderer)), "tap", control, false);
		Many(typeof(SpriteRenderer), "offf", "13");
		O("14", typeof(SpriteRenderer));
		O("BLENDER", typeof(SpriteRenderer));
		Many(typeof(AudioSource), "cuttingmachine1 (1)");
		Many(null, "jackozi");
		Button(Off("next", typeof(SpriteRenderer)), "tap", control, false);
	}

	static void Scene7()
	{
		Common();
		kkscene_7 control = O("kkscene_7").AddComponent<kkscene_7>();
		Wire(control);
		Button(O("background", typeof(Animator)), "tap", control.gameObject, false);
		Many(typeof(SpriteRenderer), "second-page");
		Off("Image (1)", typeof(Image), typeof(Animator));
		O("Image", typeof(Image)).GetComponent<Image>().fillAmount = 0f;
		Many(typeof(AudioSource), "shower water (1)");
		O("bottel-empty", typeof(SpriteRenderer));
		Button(O("next"), "nextbutton", control.gameObject);
	}

	static void Scene8()
	{
		Common();
		GameObject control = O("kkscene_8", typeof(kkscene_8));
		Button(O("wave", typeof(Animator)), "tap", control, false);
		Many(null, "GameObject");
		Many(typeof(AudioSource), "stitching (1)");
		Many(typeof(SpriteRenderer), "capp", "cap1", "cap2", "second-page", "second-page (1)");
		Many(typeof(BoxCollider), "bottel", "bottel (1)", "bottel (2)");
		// Physics is not rebuilt, so the basket only meets a bottle when a test calls Host.Trigger
		// on the two.
		O("basket", typeof(BoxCollider), typeof(tdection));
		Button(O("next"), "nextbutton", control);
	}

	static void Scene11()
	{
		Common();
		GameObject control = O("scene_11", typeof(scene_11));
		Many(typeof(SpriteRenderer), "second-page", "layer-2");
		Many(null, "cap");
		Button(O("bottel"), "tap", control);
		Off("Image", typeof(Image));
		Many(typeof(AudioSource), "shower water (1)");
		Button(O("home-button"), "homebutton", control);
	}
}
