// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts and the start
// call, doing what Unity does with them, and the frame loop of the Unity player, which the start drives.
// The screen is standard output: a GUIText prints "name: text" when its text changes, Debug.Log prints its message.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public struct Vector3
	{
		public float z;
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine up to its first yield, then the frame loop goes on with it.
		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine };
			if (coroutine.MoveNext())
			{
				Engine.coroutines.Add(coroutine);
			}
			return coroutine;
		}
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;

		internal double resumeAt;

		// Goes on to the routine's next yield; false once it has ended.
		internal bool MoveNext()
		{
			if (!routine.MoveNext())
			{
				return false;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			// Anything but WaitForSeconds resumes at the frame's next coroutine pass, which is the
			// same frame for a routine started in it, unlike Unity, which waits a frame.
			resumeAt = Engine.time + (wait == null ? 0f : wait.seconds);
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;

		public Material material
		{
			set { sharedMaterial = value; }
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		// There is no sound here.
		public void Play()
		{
		}
	}

	public class GUIText : Behaviour
	{
		private string shown;

		public string text
		{
			get { return shown; }
			set
			{
				if (value != shown)
				{
					Console.WriteLine(name + ": " + value);
				}
				shown = value;
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public Transform transform;

		internal List<Component> components = new List<Component>();

		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		// Active, and so are all its parents.
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { name = name, gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.Find(component => component.GetType().Name == type);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(found => found.name == name && found.activeInHierarchy);
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(found => found.tag == tag && found.activeInHierarchy).ToArray();
		}
	}

	public static class PlayerPrefs
	{
		// Kept in memory for the whole run, across scene loads.
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		/// <summary>
		/// Unity also saves these to disk for later runs; here each run starts with none.
		/// </summary>
		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		// max excluded
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	// The Unity player's frame loop: the start hands it the way to build a scene, then steps its frames.
	public static class Engine
	{
		public static bool quit;

		internal static List<GameObject> objects = new List<GameObject>();

		internal static List<Coroutine> coroutines = new List<Coroutine>();

		internal static double time;

		internal static string sceneToLoad;

		private static Action<string> build;

		public static void Start(Action<string> build, string scene)
		{
			Engine.build = build;
			quit = false;
			Load(scene);
		}

		private static void Load(string scene)
		{
			objects.Clear();
			coroutines.Clear();
			sceneToLoad = null;
			build(scene);
		}

		// One frame of deltaTime seconds, with the names of the objects clicked since the last one.
		public static void Frame(float deltaTime, IEnumerable<string> clicks)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			foreach (string click in clicks)
			{
				GameObject clicked = GameObject.Find(click);
				if (clicked != null)
				{
					Send(clicked, "OnMouseDown", script => true);
				}
			}
			foreach (GameObject found in objects.ToArray())
			{
				// once for each script
				Send(found, "Start", script => !script.started && (script.started = true));
			}
			foreach (GameObject found in objects.ToArray())
			{
				Send(found, "Update", script => script.started);
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				// 0.0001 s: the float steps of game time add up to a little less than a whole second.
				if (time + 0.0001 >= coroutine.resumeAt && !coroutine.MoveNext())
				{
					coroutines.Remove(coroutine);
				}
			}
			if (sceneToLoad != null)
			{
				Load(sceneToLoad);
			}
		}

		// Calls the method of that name, found by name as Unity does, on each enabled MonoBehaviour of the
		// object, if the object is active in the hierarchy.
		private static void Send(GameObject target, string method, Func<MonoBehaviour, bool> when)
		{
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToArray())
			{
				if (!script.enabled || !target.activeInHierarchy || !when(script))
				{
					continue;
				}
				MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				try
				{
					found?.Invoke(script, null);
				}
				catch (TargetInvocationException exception)
				{
					// Unity logs a script's exception to its console and goes on.
					Console.Error.WriteLine(exception.InnerException);
				}
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene is built again at the end of the frame.
		public static void LoadScene(string sceneName)
		{
			UnityEngine.Engine.sceneToLoad = sceneName;
		}
	}
}
