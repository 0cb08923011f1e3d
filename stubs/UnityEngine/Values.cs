// Stand-in for the Unity 4 engine (not Unity's code): the value types the scripts use.
namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		/// <summary>
		/// Any index other than 0 or 1 gives z here, where Unity throws for indices outside 0 to 2.
		/// </summary>
		public float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString() {
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public struct Quaternion {
		/// <summary>
		/// Keeps Euler angles as they are, where Unity's Quaternion stores x, y, z and w
		/// components.
		/// </summary>
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public override string ToString() {
			return "RGBA(" + r.ToString("0.##") + ", " + g.ToString("0.##") + ", " + b.ToString("0.##") + ", " + a.ToString("0.##") + ")";
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() {
			return "(x:" + x.ToString("0.#") + ", y:" + y.ToString("0.#") + ", width:" + width.ToString("0.#") + ", height:" + height.ToString("0.#") + ")";
		}
	}

	public enum Space { World, Self }

	public enum KeyCode { None, Backspace, Escape, A, D, LeftArrow, RightArrow }

	public struct RaycastHit {
		public Collider collider;
	}
}
