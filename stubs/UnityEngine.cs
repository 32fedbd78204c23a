// Stand-in for the Unity engine (namespace UnityEngine), which is not to be had here: not the engine,
// only the members that the game's scripts and their host call, so that the scripts run. It draws
// nothing and plays no sound: AudioSource and ParticleSystem only keep whether they play.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0f, 1f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);

		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	public enum KeyCode
	{
		Escape
	}

	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Removes a component, or an object with its children.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component component)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
			else if (obj is GameObject gameObject)
			{
				Host.Remove(gameObject);
			}
		}

		/// <summary>Every live component of that type on an active object.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Host.objects.FindAll(o => o.activeInHierarchy).ConvertAll(o => o.GetComponent<T>()).FindAll(c => c != null).ToArray();
		}

		/// <summary>Keeps the object through scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		/// <summary>A new object joins the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default;
		}

		/// <summary>Looks at the object itself first, then its children.</summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found == null)
				{
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		/// <summary>The first object of that name that is active in the hierarchy, else null.</summary>
		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method, public or private, on each behaviour of the object: with the argument if
		/// it takes one, without it if it takes none.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour behaviour)
				{
					Host.Call(behaviour, methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name => gameObject.name;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the coroutine at once up to its first yield; the frames resume it.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Host.Call(this, methodName, null));
		}
	}

	/// <summary>
	/// position is the parent's position plus localPosition; parents' rotation and scale are not
	/// applied. The rotation is kept as Euler angles.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void Rotate(Vector3 axis, float angle)
		{
			eulerAngles = eulerAngles + axis * angle;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public int sortingOrder;
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size;
	}

	public class Collider2D : Behaviour
	{
	}

	public class Rigidbody : Component
	{
	}

	/// <summary>An orthographic camera of size 5 on a screen of 960 by 640 pixels.</summary>
	public class Camera : Behaviour
	{
		const float width = 960f, height = 640f, orthographicSize = 5f;

		public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2f * orthographicSize / height;
			return transform.position + new Vector3((position.x - width / 2f) * unit, (position.y - height / 2f) * unit, position.z);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		/// <summary>
		/// The fixed frame time, about 59 frames a second. Unity's frames are uneven; this one divides
		/// no round time the scripts use, so a linear tween on its way does not pass exactly through a
		/// round position that the scripts compare with ==; it lands exactly only on its target.
		/// </summary>
		public static float deltaTime => 0.017f;
	}

	public static class Input
	{
		internal static KeyCode? pressed;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) => pressed == key;

		public static bool GetKey(KeyCode key) => pressed == key;
	}

	public static class Application
	{
		public static int loadedLevel => Host.level;

		/// <summary>The address OpenURL was last given: there is no browser here.</summary>
		public static string openedURL { get; internal set; }

		/// <summary>Whether the game asked to quit: the process does not end.</summary>
		public static bool quitAsked { get; internal set; }

		public static void LoadLevel(int index)
		{
			SceneManagement.SceneManager.LoadScene(index);
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("OpenURL: " + url);
		}

		public static void Quit()
		{
			quitAsked = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
