// Stand-in for the Unity player around the scripts (part of the engine stand-in): the build list of
// scenes, the frames with their clock and coroutines, scene loads, and the player's taps, drags, keys
// and the trigger contacts that physics would report. Scene files are not part of this code: each
// scene in the build list is the code that creates its objects by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static (string name, Action create)[] scenes;
		internal static int level, pending = -1;
		static int frame;
		static double now;

		/// <summary>Starts afresh with the build list (scene names in build order) and loads its first scene.</summary>
		public static void Start(params (string name, Action create)[] buildList)
		{
			objects.Clear();
			coroutines.Clear();
			frame = 0;
			now = 0;
			Input.pressed = null;
			Application.openedURL = null;
			Application.quitAsked = false;
			DorbeVan.bannerAskedFor = null;
			scenes = buildList;
			Load(0);
		}

		/// <summary>Runs frames for the given seconds of the clock, at least one.</summary>
		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime)); i > 0; i--)
			{
				Frame();
			}
		}

		/// <summary>The key goes down, and is held, for the next frame.</summary>
		public static void Press(KeyCode key)
		{
			Input.pressed = key;
		}

		/// <summary>A tap reaches only an active object's enabled tk2dButton or UI Button.</summary>
		public static void Tap(GameObject target)
		{
			if (target == null || !target.activeInHierarchy)
			{
				return;
			}
			tk2dButton button = target.GetComponent<tk2dButton>();
			if (button != null && button.enabled)
			{
				button.targetObject.SendMessage(button.messageName);
			}
			UI.Button uiButton = target.GetComponent<UI.Button>();
			if (uiButton != null && uiButton.enabled)
			{
				uiButton.onClick.Invoke();
			}
		}

		/// <summary>Drags the object to a point of the screen, in pixels; only an enabled Collider takes it.</summary>
		public static void Drag(GameObject target, Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Collider collider = target.GetComponent<Collider>();
			if (collider != null && collider.enabled)
			{
				target.SendMessage("OnMouseDrag");
			}
		}

		/// <summary>Physics is not rebuilt: the host says when two objects meet.</summary>
		public static void Trigger(GameObject a, GameObject b)
		{
			a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
			b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
		}

		static void Frame()
		{
			frame++;
			now = frame * (double)Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started && Runs(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started && Runs(behaviour))
				{
					Call(behaviour, "Update", null);
				}
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				GameObject owner = coroutine.owner.gameObject;
				bool stopped = coroutine.owner.destroyed || owner.destroyed || !owner.activeInHierarchy;
				if (stopped || frame > coroutine.frame && now >= coroutine.due && !Step(coroutine))
				{
					coroutines.Remove(coroutine);
				}
			}
			Input.pressed = null;
			if (pending >= 0)
			{
				Load(pending);
			}
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.enabled && !behaviour.destroyed && !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		static void Load(int index)
		{
			pending = -1;
			level = index;
			foreach (GameObject o in objects.ToArray())
			{
				if (!o.kept && o.transform.parent == null)
				{
					Remove(o);
				}
			}
			scenes[index].create();
		}

		internal static void Remove(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			foreach (Transform child in o.transform.children.ToArray())
			{
				Remove(child.gameObject);
			}
		}

		internal static object Call(MonoBehaviour behaviour, string methodName, object value)
		{
			Type type = behaviour.GetType();
			if (!methods.TryGetValue((type, methodName), out MethodInfo method))
			{
				method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, methodName)] = method;
			}
			object[] args = method == null || method.GetParameters().Length == 0 ? null : new[] { value };
			return method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			if (Step(coroutine))
			{
				coroutines.Add(coroutine);
			}
		}

		/// <summary>
		/// Runs the coroutine to its next yield: WaitForSeconds resumes it once that time has passed,
		/// any other yield on the next frame.
		/// </summary>
		static bool Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				return false;
			}
			coroutine.frame = frame;
			coroutine.due = now + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
			return true;
		}

		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public int frame;
			public double due;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>A load takes effect at the end of the frame.</summary>
	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = Host.scenes[Host.level].name };

		public static void LoadScene(int sceneBuildIndex)
		{
			Host.pending = sceneBuildIndex;
		}

		public static void LoadScene(string sceneName)
		{
			LoadScene(Array.FindIndex(Host.scenes, s => s.name == sceneName));
		}
	}
}
