/*
 * Plays the levels Levels builds through the static helpers of Play, driving them with command
 * strings in Host's format and then checking the engine's state: colours, positions, texts,
 * sounds, the game scripts' static fields and Application.loadedLevel. A frame advances 0.02 s at
 * timeScale 1, so 50 frames make one second. A level load asked for during a frame happens at that
 * frame's end, and new scripts start on the frame after.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test for each of the game's jobs, played through the levels the start builds.</summary>
public class JobTests {
	[Fact]
	public void IntroFadesEachPictureInAndOutThenLoadsTheMenu() {
		Level(0);
		Material logo = Find("Logo").renderer.material, team = Find("Equipe").renderer.material;
		Run("frames 98");
		Assert.True(logo.color.a >= 0.99f);
		Assert.Equal(0, team.color.a);
		Run("frames 200");
		Assert.True(logo.color.a < 0.1f);
		Run("frames 200");
		Assert.True(team.color.a > 0.9f);
		Run("frames 290");
		// Still at the intro after 788 frames; the menu load falls within the next 40.
		Assert.Equal(0, Application.loadedLevel);
		Run("frames 40");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuSignSpinsReddensStretchesAndSoundsOnHoverAndLoadsItsLevel() {
		Level(1);
		Run("hover Jogar", "frames 20");
		Assert.True(Find("PlacaJogar").transform.eulerAngles.y > 0);
		Assert.Equal(new Color(0.5f, 0, 0, 1), Find("Jogar").renderer.material.color);
		Assert.Equal(new Color(0.5f, 0, 0, 1), Find("PlacaJogar").renderer.material.colors["_OutlineColor"]);
		Assert.True(Find("Jogar").transform.localScale.z > 1.4f);
		Assert.Equal("selecao", Get<AudioSource>("MouseFX").playing.name);
		Run("leave Jogar", "frames 60");
		Assert.Equal(Color.black, Find("Jogar").renderer.material.color);
		Assert.True(Find("Jogar").transform.localScale.z < 1.01f);
		// One click frame is enough: the load requested in it happens at that frame's end.
		Run("click Tutorial");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TutorialClicksThroughSlidesAndTheLastRevealsTheButtons() {
		Level(3);
		Material screen = Find("TelaTutorial").renderer.material;
		Assert.Equal("tutorial1", screen.mainTexture.name);
		Run("click Tutorial");
		Assert.Equal("tutorial2", screen.mainTexture.name);
		// GameObject.Find skips inactive objects, so the hidden Jogar button reads as null until
		// the last slide activates it.
		Assert.Null(Find("Jogar"));
		Run("click Tutorial");
		Assert.Equal("tutorial3", screen.mainTexture.name);
		Assert.False(Get<Collider>("Tutorial").enabled);
		Assert.False(Find("Tutorial").renderer.enabled);
		Assert.False(Find("TextoClique").renderer.enabled);
		Run("click Jogar");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void RankingScreenListsTheTenBestFirst() {
		Level(1);
		FilledTable();
		// The click loads level 4 at its frame's end; the extra frame runs Start on the ranking
		// scripts.
		Run("click Ranking", "frames 1");
		string[] names = Get<TextMesh>("RankingText").text.Split('\n'), scores = Get<TextMesh>("RankingNumbers").text.Split('\n');
		Assert.Equal("01 - p10", names[0]);
		Assert.Equal("02 - p9", names[1]);
		Assert.Equal("10 - p1", names[9]);
		Assert.Equal("100", scores[0]);
		Assert.Equal("10", scores[9]);
	}

	[Fact]
	public void PlaySpawnsFallingItemsAndCatchesScoreAndChangeTheMeter() {
		Level(2);
		Run("frames 50");
		GameObject spawned = Engine.scene.Find(go => go.name.EndsWith("(Clone)") && go.tag.EndsWith("_Item"));
		Assert.InRange(spawned.transform.position.x, -5, 5);
		float y = spawned.transform.position.y;
		Run("frames 10");
		// Ten frames at speed 6 fall 10 × 0.02 × 6 = 1.2 units, checked to three decimals.
		Assert.Equal(y - 10 * Time.step * 6, spawned.transform.position.y, 3);
		// Just above the down limit at -5, so two frames of 0.12 each take it past and it is
		// removed; the spawner is stopped so no new item gets in the way.
		spawned.transform.position = new Vector3(4, -4.95f, 0);
		Get<SpawnItens>("SpawnManager").enabled = false;
		Run("frames 2");
		Assert.DoesNotContain(spawned, Engine.scene);

		GUITexture meter = Get<GUITexture>("QualityHud");
		float full = meter.pixelInset.width;
		GameObject bad = Drop(1, 0, 0);
		Run("frames 20");
		Assert.DoesNotContain(bad, Engine.scene);
		Assert.Equal("ruim", Get<AudioSource>("Character").playing.name);
		// 101.80995 is 25 × 4.072398 and 162.89592 is 40 × 4.072398, so a bad catch takes 1/25 of
		// the screen width off the meter and a good one gives back 1/40.
		Assert.Equal(full - Screen.width / 101.80995f, meter.pixelInset.width, 2);
		Drop(0, 0, 0);
		Run("frames 20");
		Assert.Equal("bom", Get<AudioSource>("Character").playing.name);
		Assert.Equal("Pontos: 15", Get<TextMesh>("Score").text);
		Assert.Equal(6.1f, GeneralInformation.speed, 3);
		Assert.Equal(full - Screen.width / 101.80995f + Screen.width / 162.89592f, meter.pixelInset.width, 2);
		Assert.Equal(0.9f, Get<SpawnItens>("SpawnManager").timeBetweenSpawns, 3);

		Run("hold RightArrow 100");
		// The right limit is at 5 and speed 8 moves 0.16 a frame, so the character stops within
		// one step past it.
		Assert.InRange(Find("Character").transform.position.x, 5, 5.16f);
		Run("hold LeftArrow 200");
		Assert.InRange(Find("Character").transform.position.x, -5.16f, -5);
	}

	[Fact]
	public void QualityMeterWidthPicksColourLevelFaceAndBias() {
		Level(2);
		GUITexture meter = Get<GUITexture>("QualityHud");
		var bands = new (float share, Color colour, int level, string face)[] {
			(0.03f, Color.red, 8, "face1"), (0.07f, new Color(1f, 0.31f, 0f, 0.5f), 6, "face2"), (0.12f, Color.yellow, 4, "face3"),
			(0.17f, Color.green, 2, "face4"), (0.22f, Color.blue, 0, "face5") };
		foreach (var band in bands) {
			meter.pixelInset = new Rect(0, 0, Screen.width * band.share, 20);
			Run("frames 2");
			Assert.Equal(band.colour, meter.color);
			Assert.Equal(band.level, Get<qualidade>("txtQualidade").nQualidade);
			Assert.Equal(band.face, Find("Tela").renderer.material.mainTexture.name);
			// Level 8, for example, gives 8/10 × 4 × 1.5 = 4.8 on the PC, 3.2 on Peca and 1.6 on
			// Chao.
			Assert.Equal(band.level / 10f * 4 * 1.5f, Find("PC").renderer.material.mainTexture.mipMapBias, 3);
			Assert.Equal(band.level / 10f * 4, Find("Peca").renderer.material.mainTexture.mipMapBias, 3);
			Assert.Equal(band.level / 10f * 4 / 2, Find("Chao").renderer.material.mainTexture.mipMapBias, 3);
		}
	}

	[Fact]
	public void GameOverStopsPlayShowsTheScoreAndTakesTheName() {
		Level(2);
		Get<GeneralInformation>("SpawnManager").IncreaseSpeed();
		EmptyMeter();
		Assert.True(Find("GameOver").renderer.enabled);
		Assert.True(Find("FinalScore").renderer.enabled);
		Assert.Equal("Pontos: 15", Get<TextMesh>("FinalScore").text);
		Assert.False(Find("Score").renderer.enabled);
		Assert.True(Find("TypeYoName").renderer.enabled);
		Assert.NotNull(Find("Replay"));
		Assert.Equal(15, Get<Ranking>("RankingManager(Clone)").ranking[9]);
		Run("hold RightArrow 10", "press Escape");
		// After game over the arrows no longer move the character and Escape no longer pauses.
		Assert.Equal(0, Find("Character").transform.position.x);
		Assert.Equal(1, Time.timeScale);
		Drop(0, 0, 0);
		Run("frames 100");
		Assert.Equal(15, GeneralInformation.score);
		Assert.DoesNotContain(Engine.scene, go => go.tag == "Bad_Item");

		Transform cursor = Find("TextBar").transform;
		Run("type Ana");
		Assert.Equal("Ana", Get<TextMesh>("Ranking").text);
		Assert.Equal(1.27f + 3 * 0.75f, cursor.position.x, 3);
		// Host types the backspace only on the first held frame, so three frames remove one
		// letter.
		Run("hold Backspace 3");
		Assert.Equal("An", Get<TextMesh>("Ranking").text);
		Assert.Equal(1.27f + 2 * 0.75f, cursor.position.x, 3);
		Run("type ABCDEFGHIJKL");
		// The name keeps 10 letters: "An" plus the first 8 typed.
		Assert.Equal("AnABCDEFGH", Get<Ranking>("RankingManager(Clone)").names[9]);
		bool shown = Find("TextBar").renderer.enabled;
		// 26 frames is 0.52 s, just over one 0.5 s blink, so the cursor shows the other state.
		Run("frames 26");
		Assert.NotEqual(shown, Find("TextBar").renderer.enabled);
	}

	[Fact]
	public void EscapePausesWithPlaneAndButtonsAndEscapeResumes() {
		Level(2);
		GameObject item = Drop(0, 4, 3);
		Run("press Escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("PausePlane").renderer.enabled);
		Assert.NotNull(Find("Reiniciar"));
		Assert.NotNull(Find("Sair"));
		float y = item.transform.position.y;
		Run("frames 10");
		// timeScale 0 makes Time.deltaTime 0, so the item cannot move while paused.
		Assert.Equal(y, item.transform.position.y);
		Run("press Escape");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("PausePlane").renderer.enabled);
		Assert.Null(Find("Sair"));
	}

	[Fact]
	public void ReplayResetsScoreSpeedResolutionAndNameEntryAndRestarts() {
		Level(2);
		for (int i = 0; i < 8; i++) {
			Get<GeneralInformation>("SpawnManager").IncreaseSpeed();
		}
		EmptyMeter();
		Run("type Bo", "click Replay");
		Assert.Equal(0, GeneralInformation.score);
		Assert.Equal(6, GeneralInformation.speed);
		Assert.Equal(0, GeneralInformation.resolution);
		Assert.False(Get<Ranking>("RankingManager(Clone)").typeName);
		Run("frames 2");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(Find("GameOver").renderer.enabled);
		Assert.Equal("Pontos: 0", Get<TextMesh>("Score").text);
	}

	[Fact]
	public void SceneDressingFollowsSpeedArrowsAndTurns() {
		Level(0);
		// Screen is static, so the 1920 width set by the intro carries into level 2; 1920 /
		// 11.26408 puts the icon at about x 170.45.
		Assert.Equal(1920, Screen.width);
		Level(2);
		Get<SpawnItens>("SpawnManager").enabled = false;
		Assert.Equal(Screen.width / 11.26408f, Get<GUITexture>("HudIcone").pixelInset.x, 2);
		GeneralInformation.speed = 8;
		Run("frames 180");
		Assert.Equal(8, Get<loopPlano>("Chao").velocidade);
		Assert.Equal(40, Get<ParticleSystem>("Particulas").emissionRate);
		Assert.Equal(8, Get<ParticleSystem>("Particulas").startSpeed);
		Assert.Equal(-90, Find("Ventoinha").transform.eulerAngles.x);
		Assert.True(Find("Ventoinha").transform.eulerAngles.y > 0);
		Assert.True(Find("Cooler").transform.eulerAngles.z > 0);
		Run("hold LeftArrow 1");
		Assert.True(Get<ParticleSystem>("FumacaDir").enableEmission);
		Assert.False(Get<ParticleSystem>("FumacaEsq").enableEmission);
		Run("frames 1");
		Assert.False(Get<ParticleSystem>("FumacaDir").enableEmission);
		Run("hold A 10");
		// Holding A for ten frames takes the PC from x 7 to 9, and pos 2 sets its z.
		Assert.Equal(9, Find("PC").transform.position.x, 3);
		Assert.Equal(2, Find("PC").transform.position.z);
	}
}
