// Stand-in for the Unity engine, which is not on these machines: only the members that the game's
// scripts call, plus what host/Program.cs needs to do Unity's part (Engine: the loaded scene's
// objects, a scene load and one frame step; GameObject.parent stands in for transform.parent).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static T FindObjectOfType<T> () where T : Component {
			return Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<T> ()).FirstOrDefault (c => c != null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// The routine runs to its first yield at once, and a yield other than WaitForSeconds is
		/// due at the current time. So a coroutine started in Update resumes in that same frame,
		/// whereas Unity waits for the next frame.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Engine.Run (routine);
		}
	}

	public class GameObject : Object {
		public GameObject parent;
		public bool activeSelf = true;
		public List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (parent == null || parent.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Unlike Unity, no Awake or OnEnable is called here, neither on AddComponent nor on
		/// SetActive; only Start and Update run.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T GetComponentInParent<T> () where T : Component {
			T component = GetComponent<T> ();
			return component == null && parent != null ? parent.GetComponentInParent<T> () : component;
		}
	}

	// Unity's player loop: Start once on the first frame a behaviour is active, Update every active
	// frame, then the coroutines that are due; a scene load takes effect at the end of the frame.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		public static string scene;
		static List<KeyValuePair<float, IEnumerator>> routines = new List<KeyValuePair<float, IEnumerator>> ();
		static int frames;

		internal static void Run (IEnumerator routine) {
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add (new KeyValuePair<float, IEnumerator> (Time.time + (wait == null ? 0 : wait.seconds), routine));
			}
		}

		public static void Step () {
			Time.time = ++frames * Time.deltaTime;
			foreach (MonoBehaviour behaviour in Active ().Where (b => !b.started)) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Active ().Where (b => b.started)) {
				Call (behaviour, "Update");
			}
			foreach (var due in routines.Where (r => r.Key <= Time.time + 0.001f).ToList ()) {
				routines.Remove (due);
				Run (due.Value);
			}
			if (SceneManagement.SceneManager.pending != null) {
				Load ();
			}
		}

		public static void Load () {
			scene = SceneManagement.SceneManager.pending;
			SceneManagement.SceneManager.pending = null;
			objects.Clear ();
			routines.Clear ();
			SceneManagement.SceneManager.build (scene);
			Console.WriteLine ("Loaded scene " + scene);
		}

		static List<MonoBehaviour> Active () {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void Call (MonoBehaviour behaviour, string method) {
			try {
				behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke (behaviour, null);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}
	}

	public static class Time {
		/// <summary>
		/// Every frame lasts exactly 1/30 s here, whereas Unity's deltaTime varies from frame to
		/// frame.
		/// </summary>
		public static float deltaTime = 1f / 30;
		public static float time;
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static void Quit () {
			Console.WriteLine ("Application.Quit");
			Environment.Exit (0);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}

		public static void LoadLevel (int index) {
			SceneManagement.SceneManager.LoadScene (SceneManagement.SceneManager.scenesInBuild [index]);
		}
	}

	// Unity keeps these on the phone; here they live in PlayerPrefs.txt in the working folder.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=', 2)).ToDictionary (p => p [0], p => p [1]) : new Dictionary<string, string> ();
				}
				return prefs;
			}
		}

		public static int GetInt (string key) {
			int value;
			int.TryParse (Prefs.GetValueOrDefault (key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static float GetFloat (string key) {
			float value;
			float.TryParse (Prefs.GetValueOrDefault (key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			Prefs [key] = value.ToString (CultureInfo.InvariantCulture);
		}

		public static void SetFloat (string key, float value) {
			Prefs [key] = value.ToString (CultureInfo.InvariantCulture);
		}

		public static void Save () {
			File.WriteAllLines (file, Prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	public class Sprite : Object {
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			Console.WriteLine ("Music " + clip.name);
		}

		public void PlayOneShot (AudioClip sound) {
			Console.WriteLine ("Sound " + sound.name);
		}
	}

	public class AnimationState {
		public float speed = 1;
		public float time;
		public float length;
	}

	public class Animation : Component {
		public Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState> ();

		/// <summary>
		/// A clip name missing from the dictionary throws KeyNotFoundException here, where Unity
		/// returns null.
		/// </summary>
		public AnimationState this [string clip] {
			get { return clips [clip]; }
		}

		/// <summary>
		/// This only prints the clip, speed and time; nothing plays and the time does not advance,
		/// unlike Unity.
		/// </summary>
		public void Play (string clip) {
			Console.WriteLine (name + " plays " + clip + " at speed " + this [clip].speed + " from " + this [clip].time + " s");
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Sprite sprite;
		float fill = 1;

		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		// Set by the host: the build's scene names by build index, and what builds a scene.
		public static string[] scenesInBuild;
		public static Action<string> build;
		public static string pending;

		public static void LoadScene (string sceneName) {
			pending = sceneName;
		}
	}
}
