// Stand-in for the Unity engine API, which only Unity's maker ships. It is not the engine: it holds
// only the members that the game's scripts, the example host and the tests call, each doing its
// plain work, so that the race script runs as a .NET program. The host builds the scene, sets the
// screen and the time, and calls the lifecycle methods and StepCoroutines once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component: Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public GUITexture guiTexture { get { return (GUITexture)gameObject.GetComponent(typeof(GUITexture)); } }
	}

	public class Behaviour: Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour: Behaviour
	{
		private class Routine
		{
			public IEnumerator Body;
			public int Frame;
			public float ResumeAt;
		}

		private List<Routine> routines = new List<Routine>();

		// Runs the coroutine up to its first yield at once; StepCoroutines resumes it later.
		public void StartCoroutine_Auto(IEnumerator body)
		{
			Routine routine = new Routine { Body = body };
			routines.Add(routine);
			Resume(routine);
		}

		// The host calls this once a frame, after Update. A coroutine resumes in a later frame
		// than its last yield, and a WaitForSeconds only once that much scaled time has passed.
		public void StepCoroutines()
		{
			foreach (Routine routine in routines.ToArray()) {
				if (routine.Frame < Time.frameCount && Time.timeSinceLevelLoad >= routine.ResumeAt)
					Resume(routine);
			}
		}

		private void Resume(Routine routine)
		{
			if (!routine.Body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.Body.Current as WaitForSeconds;
			routine.Frame = Time.frameCount;
			routine.ResumeAt = Time.timeSinceLevelLoad + (wait == null ? 0 : wait.seconds);
		}
	}

	public class GameObject: Object
	{
		// The objects of the loaded level, in the order they were made, for Find.
		private static List<GameObject> objects = new List<GameObject>();
		private List<Component> components = new List<Component>();
		private bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T: Component, new()
		{
			T component = new T();
			component.gameObject = this;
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

		public T GetComponent<T>() where T: Component
		{
			return (T)GetComponent(typeof(T));
		}

		// Finds an active object by name, or by a path of names that ends at it, such as
		// "GUITextures/RaceTimeDigits/Minutes/0".
		public static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			return objects.Find(found => found.activeInHierarchy && found.IsAt(names, names.Length - 1));
		}

		private bool IsAt(string[] names, int index)
		{
			if (name != names[index])
				return false;
			return index == 0 || (transform.parent != null && transform.parent.gameObject.IsAt(names, index - 1));
		}

		internal static void UnloadAll()
		{
			objects.Clear();
		}
	}

	public class Transform: Component
	{
		public Transform parent;
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Keeps the angles that it was made from; nothing here turns vectors.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Texture: Object
	{
	}

	public class Texture2D: Texture
	{
	}

	public class GUITexture: Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText: Behaviour
	{
	}

	public class AudioSource: Behaviour
	{
		public float volume = 1F;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Collider: Component
	{
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		// Textures only: the PNG file at this path under the Resources folder beside the program.
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file) || !type.IsAssignableFrom(typeof(Texture2D)))
				return null;
			return new Texture2D { name = Path.GetFileNameWithoutExtension(file) };
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName = "";

		// The level loads at once: the old level's objects are no longer found. The host starts
		// the new level's time.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			GameObject.UnloadAll();
		}
	}

	public static class PlayerPrefs
	{
		// Kept in memory for the run of the program.
		private static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	// The host sets these once a frame: deltaTime is the frame's real time times timeScale, and
	// timeSinceLevelLoad grows by it.
	public static class Time
	{
		public static float timeScale = 1F;
		public static float deltaTime;
		public static float timeSinceLevelLoad;
		public static int frameCount;
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0F, 1F);
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		// The maximum is excluded.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
}
