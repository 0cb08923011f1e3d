// Stand-in for the Unity 4 engine (not Unity's code): the scene, the frame loop and level loading
// that the engine does for the scripts. It renders nothing and plays no sound.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		/// <summary>The objects in the scene, in creation order. Prefabs are kept out of it.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		/// <summary>The builder of each level, by build index.</summary>
		public static readonly Dictionary<int, System.Action> levels = new Dictionary<int, System.Action>();
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static int pendingLevel = -1;

		/// <summary>One frame: Start for scripts not yet started, then the input events, then Update, then destroys and a level load.</summary>
		public static void Frame(System.Action inputEvents) {
			GameObject[] objects = scene.ToArray();
			foreach (GameObject go in objects) {
				foreach (MonoBehaviour script in go.Scripts()) {
					if (go.activeSelf && script.enabled && !script.started) {
						script.started = true;
						script.Call("Start");
					}
				}
			}
			inputEvents?.Invoke();
			foreach (GameObject go in objects) {
				foreach (MonoBehaviour script in go.Scripts()) {
					if (go.activeSelf && script.enabled && script.started) {
						script.Call("Update");
					}
				}
			}
			foreach (Object o in destroyed) {
				Remove((GameObject)o);
			}
			destroyed.Clear();
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
		}

		/// <summary>Removes every object not kept through loads, then builds the level.</summary>
		public static void Load(int level) {
			scene.FindAll(go => !go.kept).ForEach(Remove);
			Application.loadedLevel = level;
			levels[level]();
		}

		/// <summary>Takes the object out of the scene and calls OnDestroy on its scripts.</summary>
		static void Remove(GameObject go) {
			scene.Remove(go);
			foreach (MonoBehaviour script in go.Scripts()) {
				script.Call("OnDestroy");
			}
		}

		/// <summary>An empty scene with time running, as at the engine's start.</summary>
		public static void Reset() {
			scene.Clear();
			destroyed.Clear();
			pendingLevel = -1;
			Time.timeScale = 1f;
		}
	}
}
