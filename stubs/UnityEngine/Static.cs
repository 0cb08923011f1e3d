// Stand-in for the Unity 4 engine (not Unity's code): the engine's static services. Input is set
// by the start frame by frame; time runs in fixed steps.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public const float step = 0.02f;
		public static float timeScale = 1f;
		/// <summary>The fixed step scaled by timeScale; 0 while paused.</summary>
		public static float deltaTime { get { return step * timeScale; } }
	}

	public static class Input {
		/// <summary>The keys held during this frame.</summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		/// <summary>The keys pressed this frame.</summary>
		public static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		/// <summary>The text typed this frame.</summary>
		public static string inputString = string.Empty;

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		/// <summary>Carried out at the end of the frame.</summary>
		public static void LoadLevel(int index) {
			Engine.pendingLevel = index;
		}
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;

		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Physics {
		/// <summary>The nearest active object with an enabled Collider whose box the ray enters within the distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			float nearest = distance;
			foreach (GameObject go in Engine.scene) {
				Collider c = go.GetComponent<Collider>();
				if (go.activeSelf && c != null && c.enabled) {
					float entry = Entry(origin, direction, go.transform.position, go.transform.localScale);
					if (entry >= 0 && entry <= nearest) {
						nearest = entry;
						hitInfo.collider = c;
					}
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>Where the ray enters the box, or -1 when it misses it or starts inside it.</summary>
		static float Entry(Vector3 origin, Vector3 direction, Vector3 centre, Vector3 size) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float low = centre[i] - System.Math.Abs(size[i]) / 2 - origin[i];
				float high = centre[i] + System.Math.Abs(size[i]) / 2 - origin[i];
				if (direction[i] == 0) {
					if (low > 0 || high < 0) {
						return -1;
					}
					continue;
				}
				near = System.Math.Max(near, System.Math.Min(low / direction[i], high / direction[i]));
				far = System.Math.Min(far, System.Math.Max(low / direction[i], high / direction[i]));
			}
			return near <= far ? near : -1;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.Error.WriteLine("[log] " + message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {
		}
	}

	public static class Random {
		static readonly System.Random source = new System.Random();

		public static float value { get { return (float)source.NextDouble(); } }

		public static float Range(float min, float max) {
			return min + value * (max - min);
		}

		/// <summary>The top is excluded.</summary>
		public static int Range(int min, int max) {
			return max > min ? source.Next(min, max) : min;
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * System.Math.Clamp(t, 0f, 1f);
		}
	}
}
