// Stand-in for the part of the Unity engine's API that the game's scripts call. Unity is a host and is
// not rebuilt here: objects, components, messages, coroutines and a frame loop that lets game time
// pass, and nothing that draws, plays sound or simulates physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z){
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t){
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public class Transform {
		public Vector3 localPosition;
	}

	public class GameObject {
		// The loaded scene's objects; Application.LoadLevel empties it.
		internal static List<GameObject> scene = new List<GameObject> ();
		public string name;
		public Transform transform = new Transform ();
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name){
			this.name = name;
			scene.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public void  SetActive (bool value){
			active = value;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>Finds an active object by name, as the engine does.</summary>
		public static GameObject Find (string name){
			return scene.Find (o => o.active && o.name == name);
		}

		/// <summary>Calls the method of that name, public or not, on each of the object's MonoBehaviours.</summary>
		public void  SendMessage (string methodName){
			bool received = false;
			foreach (Component component in components.ToArray ()){
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.Call (methodName)) received = true;
			}
			if (!received) throw new MissingMethodException ("SendMessage " + methodName + " has no receiver");
		}

		internal void  Frame (){
			foreach (Component component in components.ToArray ()){
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour == null) continue;
				if (behaviour.enabled){
					if (!behaviour.started){
						behaviour.started = true;
						behaviour.Call ("Start");
					}
					behaviour.Call ("Update");
				}
				behaviour.Resume ();
			}
		}
	}

	public class Component {
		public GameObject gameObject;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Camera : Behaviour {}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer {}

	public class Animation : Component {
		public bool isPlaying;

		public void  Play (){
			isPlaying = true;
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds){
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		// Each running coroutine with the game time at which it goes on.
		List<KeyValuePair<IEnumerator, float>> routines = new List<KeyValuePair<IEnumerator, float>> ();

		public void  StartCoroutine (IEnumerator routine){
			if (routine.MoveNext ()){
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add (new KeyValuePair<IEnumerator, float> (routine, Time.time + (wait == null ? 0 : wait.seconds)));
			}
		}

		internal void  Resume (){
			foreach (KeyValuePair<IEnumerator, float> routine in routines.ToArray ()){
				if (routine.Value > Time.time) continue;
				routines.Remove (routine);
				StartCoroutine (routine.Key);
			}
		}

		internal bool Call (string methodName){
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return false;
			method.Invoke (this, null);
			return true;
		}
	}

	public static class Time {
		public static float timeScale = 1, fixedDeltaTime = 0.02f, deltaTime, time;
	}

	public static class Screen {
		public static int width = 1280;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void  SetInt (string key, int value){
			ints [key] = value;
		}

		public static int GetInt (string key, int defaultValue){
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>The current scene's objects go; the host builds scene <paramref name="index"/>.</summary>
		public static void  LoadLevel (int index){
			GameObject.scene.Clear ();
			loadedLevel = index;
		}

		public static void  OpenURL (string url){
			Console.WriteLine (url);
		}
	}

	/// <summary>The engine's frame loop.</summary>
	public static class Engine {
		public const float frameLength = 0.02f;

		/// <summary>
		/// Lets that many seconds pass in frames (one at least): game time moves by the frame's length
		/// times Time.timeScale, and each active object's enabled MonoBehaviours get Start once, then
		/// Update, and their coroutines go on once their wait has run out in game time.
		/// </summary>
		public static void  Run (float seconds){
			int frames = Math.Max (1, (int)Math.Round (seconds / frameLength));
			for (int frame = 0; frame < frames; frame++){
				Time.deltaTime = frameLength * Time.timeScale;
				Time.time += Time.deltaTime;
				foreach (GameObject o in GameObject.scene.ToArray ())
					if (o.activeSelf) o.Frame ();
			}
		}
	}
}
