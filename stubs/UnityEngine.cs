// Stand-in for the Unity engine, which is not rebuilt here: only the members that src/ and the
// example call, each doing its plain job. The host (example/) sets Time.deltaTime, calls Update and
// resumes the coroutines on each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		static readonly List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf = true;

		public GameObject(string name) { this.name = name; all.Add(this); }

		// The newest active object of that name, so a scene built later hides an earlier one.
		public static GameObject Find(string name) => all.FindLast(g => g.activeSelf && g.name == name);

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal float wait;
	}

	public class MonoBehaviour : Component
	{
		readonly List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine };
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		public void StopCoroutine(Coroutine routine) { coroutines.Remove(routine); }

		// Called by the host once a frame: each routine whose wait has run out goes on to its next yield.
		public void ResumeCoroutines()
		{
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				coroutine.wait -= Time.deltaTime;
				if (coroutine.wait <= 0f) Step(coroutine);
			}
		}

		void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
			else coroutine.wait = coroutine.routine.Current is WaitForSeconds w ? w.seconds : 0f;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color(1f, 0f, 0f, 1f);
		public static Color green => new Color(0f, 1f, 0f, 1f);
		public static Color yellow => new Color(1f, 1f, 0f, 1f);
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Kept as key=value lines in PlayerPrefs.txt in the working folder.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read() => File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key) => Read().TryGetValue(key, out string value) ? int.Parse(value) : 0;

		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class Sprite { public string name; }

	public class AudioClip { }

	// Pictures are the .png files of src/Resources, copied beside the build.
	public static class Resources
	{
		public static T Load<T>(string path) where T : Sprite, new() =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = path } : null;
	}

	public class Animator : Component
	{
		public string trigger;
		public void SetTrigger(string name) { trigger = name; }
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class Application
	{
		// No other scene exists here: it only says which one would load.
		public static void LoadLevel(string name) { Console.WriteLine("Application.LoadLevel: " + name); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text = ""; }

	public class Image : Component
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
		public float fillAmount;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public Image image => GetComponent<Image>();
	}
}

namespace UnityEngine.SocialPlatforms
{
}
