/*
 * Checks the scoring, difficulty and ranking rules. Each test starts a fresh level through Play,
 * sets statics or calls the scoring and event methods directly, then asserts on statics and scene
 * components.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules the jobs rest on, where a fault would hide.</summary>
public class RuleTests {
	[Fact]
	public void ScoreTakesTheWholeSpeedAndSpeedAndSpawnIntervalStepAsSet() {
		Level(2);
		GeneralInformation info = Get<GeneralInformation>("SpawnManager");
		// This is one 0.1 step below 8, so a single increase must land on exactly 8.
		GeneralInformation.speed = 7.9f;
		info.IncreaseSpeed();
		Assert.Equal("Pontos: 17", Get<TextMesh>("Score").text);
		Assert.Equal(8f, GeneralInformation.speed, 3);
		GeneralInformation.speed = 24;
		info.IncreaseSpeed();
		Assert.Equal(24, GeneralInformation.speed);

		SpawnItens spawner = Get<SpawnItens>("SpawnManager");
		// One good catch at each interval: a 0.1 step at 1, a 0.01 step at 0.15, and no change at
		// the 0.1 floor.
		foreach (var step in new (float before, float after)[] { (1f, 0.9f), (0.15f, 0.14f), (0.1f, 0.1f) }) {
			spawner.timeBetweenSpawns = step.before;
			EventManager.OnGoodItemContact();
			Assert.Equal(step.after, spawner.timeBetweenSpawns, 4);
		}
	}

	[Fact]
	public void NetCatchesOfEightGoodOrFiveBadChangeResolutionAndCharacterSpeed() {
		Level(2);
		GeneralInformation info = Get<GeneralInformation>("SpawnManager");
		CharacterMovement movement = Get<CharacterMovement>("Character");
		for (int i = 0; i < 7; i++) {
			info.IncreaseSpeed();
		}
		// A miss cancels a catch, so the next increase brings the net count to only 7.
		info.DecreaseScore();
		info.IncreaseSpeed();
		Assert.Equal(0, GeneralInformation.resolution);
		info.IncreaseSpeed();
		Assert.Equal(1, GeneralInformation.resolution);
		Assert.Equal(9, movement.speed);
		// Counting from the change, four misses, a catch and a miss net four bad, so the
		// resolution holds until the next miss.
		for (int i = 0; i < 4; i++) {
			info.DecreaseScore();
		}
		info.IncreaseSpeed();
		info.DecreaseScore();
		Assert.Equal(1, GeneralInformation.resolution);
		info.DecreaseScore();
		Assert.Equal(0, GeneralInformation.resolution);
		Assert.Equal(8, movement.speed);
	}

	[Fact]
	public void QualityLevelIsClampedAboveThirteenAndBelowZero() {
		Level(2);
		Get<GeneralInformation>("SpawnManager").enabled = false;
		qualidade level = Get<qualidade>("txtQualidade");
		foreach (var clamp in new (int set, int kept)[] { (20, 10), (13, 13), (-3, 0) }) {
			level.nQualidade = clamp.set;
			Run("frames 1");
			Assert.Equal(clamp.kept, level.nQualidade);
		}
	}

	[Fact]
	public void GameOverScoreShiftsLowerEntriesDownOrStaysOutBelowThem() {
		Level(2);
		Ranking table = FilledTable();
		// 5 is below the lowest entry of 10, so the table stays as it is and no name is asked for.
		GeneralInformation.score = 5;
		EventManager.GameOver();
		Assert.Equal(10, table.ranking[0]);
		Assert.False(table.typeName);
		// 30 pushes out p1 and shifts 20 and p3's 30 down one place. The new entry goes above the
		// equal 30, with an empty name.
		GeneralInformation.score = 30;
		EventManager.GameOver();
		Run("frames 1");
		Assert.Equal(new[] { 20, 30, 30, 40, 50, 60, 70, 80, 90, 100 }, table.ranking);
		Assert.Equal(new[] { "p2", "p3", string.Empty, "p4" }, table.names[0..4]);
	}

	[Fact]
	public void OneRankingManagerIsKeptAndALevelLeftWhilePausedRunsAgain() {
		Level(1);
		// Leaving a paused level reloads the menu. Time must then run again, with the ranking
		// manager not duplicated.
		Run("click Jogar", "frames 2", "press Escape", "click Sair");
		Assert.Equal(1, Application.loadedLevel);
		Run("frames 2");
		Assert.Equal(1, Time.timeScale);
		Assert.Single(Engine.scene, go => go.name == "RankingManager(Clone)");
	}
}
