using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a fresh session at a level the start builds and drives it with the start's commands.</summary>
static class Play {
	public static void Level(int level) {
		// A new process in the engine: the scripts' statics start over.
		foreach (FieldInfo e in typeof(EventManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic)) {
			e.SetValue(null, null);
		}
		GeneralInformation.resolution = 0;
		Host.Begin();
		if (level > 0) {
			Engine.Load(level);
		}
		Run("frames 2");
	}

	public static void Run(params string[] commands) {
		foreach (string command in commands) {
			Host.Run(command);
		}
	}

	public static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	public static T Get<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>Drops one of the spawner's items (0 good, 1 bad) at the place.</summary>
	public static GameObject Drop(int item, float x, float y) {
		return (GameObject)Object.Instantiate(Get<SpawnItens>("SpawnManager").spawneableItens[item], new Vector3(x, y, 0), Quaternion.identity);
	}

	/// <summary>The ranking manager's table filled with p1 (10 points) to p10 (100 points), best last.</summary>
	public static Ranking FilledTable() {
		Ranking table = Get<Ranking>("RankingManager(Clone)");
		for (int i = 0; i < 10; i++) {
			table.ranking[i] = (i + 1) * 10;
			table.names[i] = "p" + (i + 1);
		}
		return table;
	}

	/// <summary>Misses until the quality meter is empty.</summary>
	public static void EmptyMeter() {
		while (Get<GUITexture>("QualityHud").pixelInset.width > 0) {
			Get<GeneralInformation>("SpawnManager").DecreaseScore();
		}
		Run("frames 2");
	}
}
