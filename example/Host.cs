// The start: does the host's part for the game. It builds the levels (Levels.cs), runs frames,
// feeds keys, typing and mouse events read as commands from standard input, and prints what a
// player would see.
using System.Text;
using UnityEngine;

public static class Host {
	public static void Main() {
		Begin();
		string line;
		while ((line = System.Console.ReadLine()) != null) {
			Run(line);
		}
	}

	/// <summary>A new session at the intro.</summary>
	public static void Begin() {
		Engine.Reset();
		Levels.Register();
		Engine.Load(0);
	}

	/// <summary>Carries out one command; a wrong one is reported on standard error.</summary>
	public static void Run(string line) {
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1] : string.Empty;
		try {
			switch (words[0]) {
			case "frames": Frames(int.Parse(argument), KeyCode.None, null); break;
			case "hold": Frames(int.Parse(argument.Split(' ')[1]), System.Enum.Parse<KeyCode>(argument.Split(' ')[0]), null); break;
			case "press": Frames(1, System.Enum.Parse<KeyCode>(argument), null); break;
			case "type": Input.inputString = argument; Frames(1, KeyCode.None, null); break;
			case "hover": Mouse(argument, "OnMouseEnter"); break;
			case "leave": Mouse(argument, "OnMouseExit"); break;
			case "click": Mouse(argument, "OnMouseUp"); break;
			case "show": System.Console.Write(Show()); break;
			case "": break;
			default: System.Console.Error.WriteLine("unknown command: " + line); break;
			}
		}
		catch (System.Exception e) when (e is System.FormatException || e is System.ArgumentException || e is System.IndexOutOfRangeException) {
			System.Console.Error.WriteLine("bad command: " + line);
		}
	}

	/// <summary>Runs frames with the key held (pressed on the first) and the mouse events in the first, then lets go of all input.</summary>
	static void Frames(int count, KeyCode key, System.Action mouse) {
		for (int i = 0; i < count; i++) {
			if (key != KeyCode.None) {
				Input.held.Add(key);
				if (i == 0) {
					Input.down.Add(key);
					// A keyboard types a backspace character when the key goes down.
					if (key == KeyCode.Backspace) {
						Input.inputString = "\b";
					}
				}
			}
			Engine.Frame(i == 0 ? mouse : null);
			Input.held.Clear();
			Input.down.Clear();
			Input.inputString = string.Empty;
		}
	}

	/// <summary>Runs a frame that sends a mouse event to an active object with an enabled Collider.</summary>
	static void Mouse(string name, string message) {
		GameObject target = GameObject.Find(name);
		Collider collider = target == null ? null : target.GetComponent<Collider>();
		if (collider == null || !collider.enabled) {
			System.Console.Error.WriteLine("nothing to point at named " + name);
			return;
		}
		Frames(1, KeyCode.None, () => target.SendMessage(message));
	}

	/// <summary>The level, timeScale, and a line for each active object with what a player sees of it.</summary>
	public static string Show() {
		StringBuilder text = new StringBuilder("level " + Application.loadedLevel + ", timeScale " + Time.timeScale + "\n");
		foreach (GameObject go in Engine.scene) {
			if (go.activeSelf) {
				text.Append(go.name + " at " + go.transform.position);
				Renderer renderer = go.renderer;
				if (renderer != null) {
					text.Append(renderer.enabled ? " shown" : " hidden").Append(" colour " + renderer.material.color);
					foreach (var pair in renderer.material.colors) {
						text.Append(" " + pair.Key + " " + pair.Value);
					}
					text.Append(" scale " + go.transform.localScale + " rotation " + go.transform.eulerAngles);
					Texture texture = renderer.material.mainTexture;
					if (texture != null) {
						text.Append(" texture " + texture.name + " bias " + texture.mipMapBias);
					}
				}
				TextMesh mesh = go.GetComponent<TextMesh>();
				if (mesh != null) {
					text.Append(" text \"" + (mesh.text ?? string.Empty).TrimEnd('\n').Replace("\n", " / ") + "\"");
				}
				GUITexture gui = go.guiTexture;
				if (gui != null) {
					text.Append((gui.enabled ? " shown" : " hidden") + " inset " + gui.pixelInset + " colour " + gui.color);
				}
				ParticleSystem particles = go.GetComponent<ParticleSystem>();
				if (particles != null) {
					text.Append(" emission " + (particles.enableEmission ? "on" : "off") + " rate " + particles.emissionRate + " speed " + particles.startSpeed);
				}
				AudioSource audio = go.audio;
				if (audio != null && audio.playing != null) {
					text.Append(" playing " + audio.playing.name);
				}
				text.Append('\n');
			}
		}
		return text.ToString();
	}
}
