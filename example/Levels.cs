// The start's builders for the game's levels, by build index: the objects the scripts look up,
// the scripts on them with the inspector values a player gets. Art and sound are blank
// placeholders with names.
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Load after the last level's unkept objects are gone, so it only
/// creates objects and sets fields; no script's Start runs until the first Engine.Frame after the
/// load.
/// </summary>
public static class Levels {
	/// <summary>
	/// Has to run before the first Engine.Load, which looks the builder up by index; only indices 0
	/// to 4 are filled, so loading any other level throws KeyNotFoundException from the dictionary.
	/// </summary>
	public static void Register() {
		Engine.levels[0] = Intro;
		Engine.levels[1] = Menu;
		Engine.levels[2] = Game;
		Engine.levels[3] = TutorialScreen;
		Engine.levels[4] = RankingScreen;
	}

	static void Intro() {
		setResolution resolution = Make("Resolucao", 0, 0).AddComponent<setResolution>();
		resolution.Xwidth = 1920;
		resolution.Xheight = 1080;
		GameObject music = Make("Musica", 0, 0);
		music.AddComponent<AudioSource>().clip = Clip("tema");
		music.audio.Play();
		music.AddComponent<DontDestroy>();
		GameObject logo = Shape("Logo", 0, 0, Texture("logo"));
		GameObject team = Shape("Equipe", 0, 0, Texture("equipe"));
		// Both pictures start white with alpha 0, fully transparent; the test expects the logo
		// nearly opaque after 98 frames while the team picture is still at 0.
		logo.renderer.material.color = team.renderer.material.color = new Color(1, 1, 1, 0);
		intro pictures = Make("Intro", 0, 0).AddComponent<intro>();
		pictures.img = new GameObject[] { logo, team };
		pictures.velocidade = 0.5f;
	}

	static void Menu() {
		Make("GambiarraPausa", 0, 0).AddComponent<GambiarraPausa>();
		RankingManager();
		GameObject sounds = Make("MouseFX", 0, 0);
		sounds.tag = "MouseFX";
		sounds.AddComponent<AudioSource>();
		// Build indices: Jogar loads 2 (Game), Tutorial 3 and Ranking 4, on signs at y 2, 0 and
		// -2.
		Sign("Jogar", 2, 2);
		Sign("Tutorial", 3, 0);
		Sign("Ranking", 4, -2);
	}

	static void Game() {
		GameObject left = Make("LeftLimit", -5, 0), right = Make("RightLimit", 5, 0), up = Make("UpLimit", 0, 6), down = Make("DownLimit", 0, -5);
		Texture2D lol = Texture("lol"), pcTexture = Texture("texturapc"), floorTexture = Texture("chao");
		Make("EventManager", 0, 0).AddComponent<EventManager>();

		GameObject hud = Make("QualityHud", 0, 0);
		// Sizes are read from Screen once, while building: at 1920 by 1080 the meter starts at x
		// 48, y 1020, height 20 and width about 471.47, which is 1/4.072398 of the screen width.
		hud.AddComponent<GUITexture>().pixelInset = new Rect(Screen.width / 40f, Screen.height - 60, Screen.width / 4.072398f, 20);
		GameObject quality = Text("txtQualidade", -7, 5, "Qualidade", true);
		quality.AddComponent<qualidade>();
		aplicaQualidade bias = quality.AddComponent<aplicaQualidade>();
		// These textures are shared with Peca, PC and Chao below, so a bias set on them shows
		// there; the quality test expects level/10 × maxReducao times 1, 1.5 and 0.5 respectively,
		// e.g. 3.2, 4.8 and 1.6 at level 8.
		bias.tex = new Texture2D[] { lol, pcTexture, floorTexture };
		bias.maxReducao = 4;
		Text("Score", 5, 5, "Pontos: 0", true);
		Text("GameOver", 0, 2, "GAME OVER", false);
		Text("FinalScore", 0, 1, string.Empty, false);
		Text("TypeYoName", -3, -1, "Digite seu nome:", false);
		Text("Ranking", 1, -1, string.Empty, true);
		// Starts hidden and disabled; the test expects it at x 1.27 plus 0.75 per typed letter,
		// and a wait of 0.5 is 25 frames of 0.02 s.
		TextBar cursor = Text("TextBar", 1.27f, -1, "|", false).AddComponent<TextBar>();
		cursor.wait = 0.5f;
		cursor.enabled = false;

		GameObject manager = Make("SpawnManager", 0, 0);
		GeneralInformation info = manager.AddComponent<GeneralInformation>();
		info.pubSpeed = 6;
		info.pubSpeedIncreaseRate = 0.1f;
		info.scoreIncreaseRate = 10;
		info.pubDownLimit = down.transform;
		info.gameOver = GameObject.Find("GameOver");
		info.qualityHud = hud;
		info.qualityTxt = quality;
		// Fills whatever length of faces GeneralInformation declares with textures face0, face1
		// and so on; the next line reads index 5, so fewer than six slots would throw.
		for (int i = 0; i < info.faces.Length; i++) {
			info.faces[i] = Texture("face" + i);
		}
		// This one Material is also given to the Tela object below, so a face put on info.tela
		// shows on Tela.
		info.tela = new Material { mainTexture = info.faces[5] };
		SpawnItens spawner = manager.AddComponent<SpawnItens>();
		spawner.leftLimit = left.transform;
		spawner.rightLimit = right.transform;
		spawner.upLimit = up.transform;
		spawner.timeBetweenSpawns = 1;
		spawner.spawningYOffset = 1;
		// Both items are prefabs outside the scene, so they are never updated or hit by rays; the
		// spawner's copies carry the (Clone) suffix the play test looks for.
		spawner.spawneableItens = new GameObject[] { Item("ItemBom", "Good_Item", "bit"), Item("ItemRuim", "Bad_Item", "virus") };

		GameObject character = info.player = Shape("Character", 0, -3, Texture("personagem"));
		character.AddComponent<AudioSource>();
		CharacterMovement movement = character.AddComponent<CharacterMovement>();
		movement.speed = 8;
		movement.leftLimit = left.transform;
		movement.rightLimit = right.transform;
		movement.upLimit = up.transform;
		CharacterCollision catches = character.AddComponent<CharacterCollision>();
		Transform leftEdge = Part("OrigemEsq", -0.5f, character), middle = Part("OrigemMeio", 0, character), rightEdge = Part("OrigemDir", 0.5f, character);
		catches.raycastOriginsDefault = new Transform[] { leftEdge, middle, rightEdge };
		catches.raycastOriginsLeft = new Transform[] { leftEdge };
		catches.raycastOriginsRight = new Transform[] { rightEdge };
		catches.raycastReach = 1;
		catches.soundFX = character;
		catches.goodItemSound = Clip("bom");
		catches.badItemSound = Clip("ruim");
		ativaFumaca smoke = character.AddComponent<ativaFumaca>();
		smoke.fesq = Part("FumacaEsq", -1, character).gameObject;
		smoke.fdir = Part("FumacaDir", 1, character).gameObject;
		smoke.fesq.AddComponent<ParticleSystem>();
		smoke.fdir.AddComponent<ParticleSystem>();

		GameObject pausePlane = Shape("PausePlane", 0, 0, null);
		pausePlane.renderer.enabled = false;
		pausePlane.AddComponent<Pause>();
		Button("Reiniciar", -2, 0, 2, "Gamb").AddComponent<Replay>();
		Button("Sair", 2, 0, 1, "Gamb").AddComponent<Replay>();
		Button("Replay", -2, -3, 2, "Botoes").AddComponent<Replay>();
		Button("Menu", 2, -3, 1, "Botoes").AddComponent<Replay>();
		RankingManager();

		Shape("Chao", 0, -4, floorTexture).AddComponent<loopPlano>().velocidade = 6;
		GameObject dust = Make("Particulas", 0, 6);
		dust.AddComponent<ParticleSystem>();
		dust.AddComponent<ParticlesScripts>();
		GameObject icon = Make("HudIcone", 0, 0);
		icon.AddComponent<GUITexture>();
		icon.AddComponent<SetHud>();
		Shape("Ventoinha", -7, 0, null).AddComponent<rotacao>().speed = 90;
		rotacaoAleatoria piece = Shape("Peca", 7, 0, lol).AddComponent<rotacaoAleatoria>();
		piece.maxX = piece.maxY = piece.maxZ = 30;
		Shape("Cooler", -7, -2, null).AddComponent<rotacaoCooler>().rot = new Vector3(0, 0, 360);
		GameObject pc = Shape("PC", 7, -2, pcTexture);
		pc.AddComponent<animacaoPc>().pos = 2;
		pc.AddComponent<movimentaPC>();
		Shape("Tela", 0, 3, null).renderer.material = info.tela;
		GameObject back = Shape("Fundo", 0, 0, Texture("fundo"));
		back.AddComponent<testeResolution>().tex = (Texture2D)back.renderer.material.mainTexture;
	}

	static void TutorialScreen() {
		GameObject screen = Shape("TelaTutorial", 0, 0, null);
		GameObject hint = Text("TextoClique", 0, -4, "Clique para continuar", true);
		GameObject clicker = Shape("Tutorial", 0, 0, null);
		clicker.AddComponent<Collider>();
		Tutorial slides = clicker.AddComponent<Tutorial>();
		slides.tutorialScreen = screen;
		slides.self = clicker;
		slides.optText = hint;
		slides.tutorialImages = new Texture2D[] { Texture("tutorial1"), Texture("tutorial2"), Texture("tutorial3") };
		Button("Jogar", -2, -3, 2, "Botoes");
		Button("Menu", 2, -3, 1, "Botoes");
	}

	static void RankingScreen() {
		RankingManager();
		Text("RankingText", -2, 0, string.Empty, true).AddComponent<DisplayRanking>();
		Text("RankingNumbers", 2, 0, string.Empty, true);
		Clickable("Menu", 0, -4, 1);
	}

	static GameObject Make(string name, float x, float y) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Shape(string name, float x, float y, Texture2D texture) {
		GameObject go = Make(name, x, y);
		// The texture may be null; each renderer gets its own Material, but the texture goes in by
		// reference, so objects given one Texture2D share it.
		go.AddComponent<MeshRenderer>().material.mainTexture = texture;
		return go;
	}

	static GameObject Text(string name, float x, float y, string text, bool shown) {
		GameObject go = Make(name, x, y);
		go.AddComponent<TextMesh>().text = text;
		go.AddComponent<MeshRenderer>().enabled = shown;
		return go;
	}

	/// <summary>A part that moves with its owner, beside it by the offset along x.</summary>
	static Transform Part(string name, float offset, GameObject owner) {
		// The offset is taken from the owner's position at this moment; once parented, each later
		// move of the owner shifts the part by the same amount.
		Transform part = Make(name, owner.transform.position.x + offset, owner.transform.position.y).transform;
		part.parent = owner.transform;
		return part;
	}

	static GameObject Clickable(string name, float x, float y, int level) {
		GameObject go = Shape(name, x, y, null);
		// Host.Mouse and Physics.Raycast both skip objects without an enabled Collider, so a
		// clickable needs one; sceneToLoad is a build index.
		go.AddComponent<Collider>();
		go.AddComponent<LoadSceneButton>().sceneToLoad = level;
		return go;
	}

	/// <summary>A button hidden under an active holder with the tag, which the scripts find and activate.</summary>
	static GameObject Button(string name, float x, float y, int level, string tag) {
		GameObject holder = Make("Botao" + name, x, y);
		holder.tag = tag;
		// Deactivating the button and its children leaves the holder active, so tag searches still
		// find the holder while GameObject.Find cannot see the button.
		GameObject button = Clickable(name, x, y, level);
		button.transform.parent = holder.transform;
		button.SetActiveRecursively(false);
		return button;
	}

	static void Sign(string name, int level, float y) {
		GameObject sign = Clickable(name, 0, y, level);
		botaoMenu hover = sign.AddComponent<botaoMenu>();
		hover.placa = Shape("Placa" + name, 0, y, null);
		hover.rotacao = new Vector3(0, 180, 0);
		hover.escalaMax = 1.5f;
		sign.AddComponent<AudioButton>().selection = Clip("selecao");
	}

	static GameObject Item(string name, string tag, string texture) {
		GameObject item = Prefab(name);
		item.tag = tag;
		item.AddComponent<MeshRenderer>().material.mainTexture = Texture(texture);
		item.AddComponent<Collider>();
		item.AddComponent<ItensBehaviour>();
		return item;
	}

	static void RankingManager() {
		GameObject table = Prefab("RankingManager");
		table.AddComponent<Ranking>().wait = 0.5f;
		Make("CreateRankingManager", 0, 0).AddComponent<CreateRankingManager>().rankingManager = table;
	}

	/// <summary>An object kept outside the scene, to be copied by Instantiate.</summary>
	static GameObject Prefab(string name) {
		GameObject go = new GameObject(name);
		// The GameObject constructor puts every new object in the scene, so it is taken straight
		// back out; no script exists yet, so nothing needs OnDestroy.
		Engine.scene.Remove(go);
		return go;
	}

	static Texture2D Texture(string name) {
		// A new object each call, so two calls with one name give two separate textures; sharing
		// needs one kept reference, as Game does with lol, pcTexture and floorTexture.
		return new Texture2D { name = name };
	}

	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}
}
