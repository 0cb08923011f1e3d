// Stand-in for the Unity 4 engine (not Unity's code): objects, components and scripts.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>Takes the object out of the scene at the end of the frame.</summary>
		public static void Destroy(Object obj) {
			Engine.destroyed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>A copy of the object and its components in the scene; references to the original's own parts point at the copy's.</summary>
		public static Object Instantiate(Object original) {
			GameObject from = (GameObject)original;
			// Unlike Unity's Instantiate, which clones the whole hierarchy, keeps the original's
			// active state and copies only serialized fields, this copy has no children, is always
			// active, and copies every instance field, private ones too, except those declared on
			// MonoBehaviour.
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.transform.position = from.transform.position;
			copy.transform.eulerAngles = from.transform.eulerAngles;
			copy.transform.localScale = from.transform.localScale;
			for (int i = 1; i < from.components.Count; i++) {
				Component source = from.components[i];
				Component target = copy.AddComponent(source.GetType());
				for (System.Type t = source.GetType(); t != typeof(Component); t = t.BaseType) {
					if (t == typeof(MonoBehaviour)) {
						continue;
					}
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(source);
						int own = from.components.IndexOf(value as Component);
						if (value == from) {
							value = copy;
						}
						else if (own >= 0) {
							value = copy.components[own];
						}
						else if (value is System.Array) {
							value = ((System.Array)value).Clone();
						}
						f.SetValue(target, value);
					}
				}
			}
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();

		/// <summary>A new object, active, in the scene.</summary>
		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf { get; private set; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type type) {
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		internal List<MonoBehaviour> Scripts() {
			return components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
		}

		public void SetActiveRecursively(bool state) {
			activeSelf = state;
			foreach (GameObject child in children) {
				child.SetActiveRecursively(state);
			}
		}

		/// <summary>Calls the method on every script of this object that has it.</summary>
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour script in Scripts()) {
				script.Call(methodName);
			}
		}

		public static GameObject Find(string name) {
			return Engine.scene.Find(go => go.activeSelf && go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.scene.Find(go => go.activeSelf && go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.scene.FindAll(go => go.activeSelf && go.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName) {
			gameObject.SendMessage(methodName);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal bool started;

		/// <summary>Calls a script's method by name; an exception is written to standard error and the frame goes on.</summary>
		internal void Call(string methodName) {
			string key = GetType().FullName + "." + methodName;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method)) {
				method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				methods[key] = method;
			}
			try {
				method?.Invoke(this, null);
			}
			catch (TargetInvocationException e) {
				System.Console.Error.WriteLine("[error] " + key + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component {
		Vector3 pos;
		Transform up;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>Moving an object moves its children with it.</summary>
		public Vector3 position {
			get { return pos; }
			set {
				Vector3 shift = value - pos;
				pos = value;
				foreach (GameObject child in gameObject.children) {
					child.transform.position += shift;
				}
			}
		}

		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		public Transform parent {
			get { return up; }
			set {
				// Null throws here, where Unity detaches the object; a reparented object also
				// stays in its old parent's child list, which Unity would clear.
				up = value;
				value.gameObject.children.Add(gameObject);
			}
		}

		/// <summary>Moves along world axes.</summary>
		public void Translate(Vector3 translation) {
			position += translation;
		}

		public void Rotate(Vector3 eulers) {
			eulerAngles += eulers;
		}

		public void Rotate(Vector3 eulers, Space relativeTo) {
			// relativeTo is ignored and angles are just added, so eulerAngles can go outside 0 to
			// 360, where Unity turns by quaternion and reports normalized angles.
			Rotate(eulers);
		}
	}
}
