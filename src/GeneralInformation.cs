using UnityEngine;

/// <summary>
/// Holds shared game state. Static fields are read by other scripts and outlive scene reloads.
/// </summary>
public class GeneralInformation : MonoBehaviour{
	/// <summary>
	/// The score.
	/// </summary>
	public static int score;			//contador da pontuacao geral
	/// <summary>
	/// The public speed.
	/// </summary>
	public float pubSpeed;				//valor de velocidade base publico
	/// <summary>
	/// The public speed increase rate.
	/// </summary>
	public float pubSpeedIncreaseRate;	//valor do aumento da velocidade publico
	/// <summary>
	/// The score increase rate.
	/// </summary>

	public int scoreIncreaseRate;			//taxa de incremento do score
	/// <summary>
	/// The public down limit.
	/// </summary>
	public Transform pubDownLimit;		//limite inferior publico
	/// <summary>
	/// The down limit.
	/// </summary>
	public static Transform downLimit;	//limite inferior que gameobjects podem alcancar
	/// <summary>
	/// The speed.
	/// </summary>
	public static float speed;			//velocidade delocomoção
	/// <summary>
	/// The speed increase rate.
	/// </summary>
	public static float speedIncreaseRate;	//velocidade de incremento da velocidade
	/// <summary>
	/// The initial speed.
	/// </summary>
	public static float initialSpeed;		//velocidade inicial
	/// <summary>
	/// The initial speed increase rate.
	/// </summary>
	public static float initialSpeedIncreaseRate;		//velocidade inicial de incremento
	/// <summary>
	/// The resolution.
	/// </summary>
	public static float resolution=0;		//resolucao da tela 
	/// <summary>
	/// The initial resolution.
	/// </summary>
	public static float initialResolution;		//resolucao da tela inicial 
	/// <summary>
	/// The good item count.
	/// </summary>
	int goodItemCount;					//contador de itens bons coletados
	/// <summary>
	/// The bad item count.
	/// </summary>
	int badItemCount;						//contador de itens ruins coletados
	/// <summary>
	/// The score HUD.
	/// </summary>
	TextMesh scoreHUD;					//referencia do hud de pontuacao
	/// <summary>
	/// The player.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// The game over.
	/// </summary>
	public GameObject gameOver;
	/// <summary>
	/// The quality hud.
	/// </summary>
	public GameObject qualityHud;
	/// <summary>
	/// The quality text.
	/// </summary>
	public GameObject qualityTxt;
	/// <summary>
	/// The tela.
	/// </summary>
	public Material tela;				//Textura da tela
	/// <summary>
	/// The faces.
	/// </summary>
	public Texture2D[] faces = new Texture2D[6];	//array das texturas que representam a falta de qualidade

	// Use this for initialization
	void Start () {
		qualityTxt = GameObject.Find("txtQualidade");
		qualityHud=GameObject.Find("QualityHud");
		scoreHUD = GameObject.Find("Score").GetComponent<TextMesh>();
		goodItemCount=0;
		speedIncreaseRate = pubSpeedIncreaseRate;
		EventManager.onGameOver+=new EventManager.ChangeInformation(GameOver);
		
		
		// Saved as the baseline for SpawnItens' spawn-interval steps.
		initialSpeedIncreaseRate = speedIncreaseRate;
		
		score=0;
		speed = pubSpeed;
		downLimit = pubDownLimit;
		initialSpeed = pubSpeed;
		// Replay restores this value. The static resolution keeps its value across loads, so this
		// baseline can drift between runs.
		initialResolution = resolution;
	}

    
	// Update is called once per frame
	void Update () {
			// Clamps the meter at zero so the width never goes negative.
			if(qualityHud.guiTexture.pixelInset.width<0){
				qualityHud.guiTexture.pixelInset=new Rect(qualityHud.guiTexture.pixelInset.x,qualityHud.guiTexture.pixelInset.y,0,qualityHud.guiTexture.pixelInset.height);
			}
			// Zero width ends the game. The GameOver handler disables this component, so this
			// branch runs only once.
			if(qualityHud.guiTexture.pixelInset.width<=0){
				//tomou gameover
				qualityTxt.GetComponent<qualidade>().nQualidade = 12;
				tela.mainTexture=faces[0];
				Debug.Log (tela.mainTexture.name);
				EventManager.GameOver();
			}else if(qualityHud.guiTexture.pixelInset.width<Screen.width/21.05263f){
				qualityHud.guiTexture.color=Color.red;
				qualityTxt.GetComponent<qualidade>().nQualidade = 8;
				tela.mainTexture=faces[1];
			}else if(qualityHud.guiTexture.pixelInset.width<Screen.width/10.526316f){			
				qualityHud.guiTexture.color=new Color(1f,0.31f,0f,0.5f);
				qualityTxt.GetComponent<qualidade>().nQualidade = 6;
				tela.mainTexture=faces[2];
			}else if(qualityHud.guiTexture.pixelInset.width<Screen.width/7.003891f){					
				qualityHud.guiTexture.color=Color.yellow;
				qualityTxt.GetComponent<qualidade>().nQualidade = 4;
				tela.mainTexture=faces[3];
			}else if(qualityHud.guiTexture.pixelInset.width<Screen.width/5.263158f){			
				qualityHud.guiTexture.color=Color.green;
				qualityTxt.GetComponent<qualidade>().nQualidade = 2;
				tela.mainTexture=faces[4];
			}else{		
				qualityHud.guiTexture.color=Color.blue;
				qualityTxt.GetComponent<qualidade>().nQualidade = 0;
				tela.mainTexture=faces[5];
			}
		}

	/// <summary>
	/// aumenta a velocidade do jogo e decrementa a aspiracao a reso.
	/// </summary>
	public void IncreaseSpeed(){
		// Integer math, evaluated left to right. With a rate of 10 and speed 6.7, 10*6/4 gives 15.
		score+=scoreIncreaseRate*(int)speed/4;
		//incrementando a velocidade principal
		if(speed<24){
			speed+=speedIncreaseRate;
		}
		goodItemCount++;
		// The meter fills up to about 24.6% of screen width. Each catch adds about 0.6%, so an
		// empty meter refills in roughly 40 catches.
		if(qualityHud.guiTexture.pixelInset.width <Screen.width/4.072398f){
			GameObject.Find("QualityHud").guiTexture.pixelInset=new Rect(qualityHud.guiTexture.pixelInset.x,qualityHud.guiTexture.pixelInset.y,qualityHud.guiTexture.pixelInset.width+Screen.width/162.89592f,qualityHud.guiTexture.pixelInset.height);
		}
		
		// Every 8 net catches raise resolution, up to 5, and speed up the character by one.
		if(goodItemCount>=8){
			if(resolution<5){
				resolution++;
				//atualiza a velocidade do character para tentar acompanhar
				GameObject.Find ("Character").GetComponent<CharacterMovement>().speed++;
			}
			goodItemCount=0;
		}
		
		// A catch cancels one pending miss, so only a net run of 5 misses lowers the level.
		if(badItemCount>0){
			badItemCount--;
		}
		GameObject.Find("Score").GetComponent<TextMesh>().text="Pontos: "+score.ToString();
	}
	/// <summary>
	/// Diminui a pontuacao e incrementa a falta de reso
	/// </summary>
	public void DecreaseScore(){
		badItemCount++;
		// Each miss removes about 0.98% of screen width. A full meter lasts about 25 misses.
		GameObject.Find("QualityHud").guiTexture.pixelInset=new Rect(qualityHud.guiTexture.pixelInset.x,qualityHud.guiTexture.pixelInset.y,qualityHud.guiTexture.pixelInset.width-Screen.width/101.80995f,qualityHud.guiTexture.pixelInset.height);
		//Quando alcanca um numero satisfatorio de itens ruins
		if(badItemCount>=5){
			// Every 5 net misses lower resolution, down to 0, and slow the character by one.
			if(resolution>0){
				//atualiza o nivel de resolucao
				resolution--;
				//atualiza a velocidade do character para tentar acompanhar
				GameObject.Find ("Character").GetComponent<CharacterMovement>().speed--;
			}
			badItemCount=0;
		}

		if(goodItemCount>0){
			goodItemCount--;
		}
		GameObject.Find("Score").GetComponent<TextMesh>().text="Pontos: "+score.ToString();
	}
	
	/// <summary>
	/// Method that inernally called when the GameOver state occours.
	/// </summary>
	void GameOver(){
		GameObject.Find("GameOver").GetComponent<MeshRenderer>().enabled=true;
		
		// Stops the meter checks so game over isn't raised again.
		GameObject.Find("SpawnManager").GetComponent<GeneralInformation>().enabled=false;
	}

	void OnDestroy(){
		EventManager.onGameOver-=new EventManager.ChangeInformation(GameOver);
	}
}
