using UnityEngine;

/// <summary>
/// Persistent top-ten table, in ascending order: index 9 holds the best score and index 0 the
/// lowest.
/// </summary>
public class Ranking : MonoBehaviour {
	
	/// <summary>
	/// The timer.
	/// </summary>
	public float timePassed;
	/// <summary>
	/// The wait.
	/// </summary>
	public float wait;
	/// <summary>
	/// The type name.
	/// </summary>
	public bool typeName;
	/// <summary>
	/// The gambiarra type auxiliar.
	/// </summary>
	private bool gambiarraTypeAux;
	//Bloco de informacoes do ranking
	/// <summary>
	/// The ranking.
	/// </summary>
	public int[] ranking = new int[10];
	/// <summary>
	/// The names.
	/// </summary>
	public string[] names = new string[10];						
	//refs no text mesh do ranking na hud
	/// <summary>
	/// The ranking HUD.
	/// </summary>
	TextMesh rankingHUD;
	//string auxiliar pra mudar o nome correto
	/// <summary>
	/// The aux.
	/// </summary>
	string aux=string.Empty;
	/// <summary>
	/// The position in ranking.
	/// </summary>
	int positionInRanking=9;

	// Use this for initialization
	void Start () {
		//adiciona o script na lista de eventos que ocorrem no jogo
		EventManager.onGameOver+=new EventManager.ChangeInformation(GameOver);
		
		//Marca o objeto para nao ser destruido
		DontDestroyOnLoad(gameObject);
		
		// Only scene 2 has the object named "Ranking".
		if(Application.loadedLevel==2){
			rankingHUD=GameObject.Find("Ranking").GetComponent<TextMesh>();
		}
	}
	
	// Update is called once per frame
	void Update () {
		//atualiza o timer
		timePassed+=Time.deltaTime;
		//entao e partir do gameover que o jogador pode editar o nome
		if(typeName){
			//habilita o cursor de digitacao
			GameObject.Find("TextBar").GetComponent<TextBar>().enabled=true;
			//prepara o nome paea recebar os caracteres
			if(!gambiarraTypeAux){
				// Clears the slot's old name once per entry, before any typing.
				names[positionInRanking]=string.Empty;
				gambiarraTypeAux=true;
			}
			//se for pressionado o botao de apagar
			if(Input.GetKeyDown(KeyCode.Backspace)){
				//passe o nome atual pra outra string e apgue o ultimo caractere
				for(int i=0;i<names[positionInRanking].Length-1;i++){
					// GetKeyDown fires only on the frame the key goes down, so each press removes one
					// character.
					aux+=names[positionInRanking][i];
				}
				names[positionInRanking]=string.Empty;
				//transforma a string temporaria no string normal
				for(int i=0;i<aux.Length;i++){
					names[positionInRanking]+=aux[i];
				}
				//zera a string temp
				aux=string.Empty;
				//atualiza o nome na tela
				GameObject.Find("Ranking").GetComponent<TextMesh>().text=names[positionInRanking];
				// The cursor moves only when characters remain after the deletion.
				if(names[positionInRanking].Length>0){
					//move o TextBar para indicar o fim da palavra
					GameObject.Find("TextBar").transform.position=new Vector3(GameObject.Find("TextBar").transform.position.x-0.75f,GameObject.Find("TextBar").transform.position.y,GameObject.Find("TextBar").transform.position.z);
					//atualiza a posicao para que o TextBar nao saia do lugar
					if(GameObject.Find("TextBar").transform.position.x<1.27f){
						GameObject.Find("TextBar").transform.position=new Vector3(1.27f,GameObject.Find("TextBar").transform.position.y,GameObject.Find("TextBar").transform.position.z);
					}
				}
			}
			//loop que joga na string do nome de fato o input do jogador
			foreach(char c in Input.inputString){			
				//se ainda dah pra escrever no nome
				// A backspace also shows up in inputString; the branch above deletes for it, so it is
				// not added to the name.
				if(c!='\b'&&names[positionInRanking].Length<10){
					//atualiza a string do nome
					names[positionInRanking]+=c;
					//atualiza o nome na tela
					GameObject.Find("Ranking").GetComponent<TextMesh>().text=names[positionInRanking];
					//move o TextBar para indicar o fim da palavra
					GameObject.Find("TextBar").transform.position=new Vector3(GameObject.Find("TextBar").transform.position.x+0.75f,GameObject.Find("TextBar").transform.position.y,GameObject.Find("TextBar").transform.position.z);
				}
			}
			
			
		}
	}
	
	/// <summary>
	/// Raises the game over event.
	/// </summary>
	void GameOver(){
		//habilita o Texto do Game Over
		gambiarraTypeAux=false;
		// Buttons must be active when this runs, because inactive objects are not found by tag.
		GameObject[] buttons = GameObject.FindGameObjectsWithTag("Botoes");
		Debug.Log (buttons.Length);
		GameObject.Find("TypeYoName").GetComponent<MeshRenderer>().enabled=true;
		//atualizando a pontuacao final da hud
		GameObject.Find("FinalScore").GetComponent<TextMesh>().text="Pontos: "+GeneralInformation.score.ToString();
		//mostra a score na tela de game over
		GameObject.Find("FinalScore").GetComponent<MeshRenderer>().enabled=true;
		//oculta a score da tela do jogo
		GameObject.Find("Score").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("TextBar").GetComponent<MeshRenderer>().enabled=false;
		for(int i=0; i<buttons.Length; i++){
			buttons[i].SetActiveRecursively(true);
		}
		//varre o Array do ranking
		positionInRanking=99;
		for(int i=0; i<ranking.Length; i++){			
			// The last index with score >= the entry wins, matching the ascending order.
			if(GeneralInformation.score>=ranking[i]){
				positionInRanking=i;
			}
			
		}
		
		if(positionInRanking!=99){
			// Shifts entries 1..pos down one place and drops index 0. With pos 3, entries 1–3 move
			// to 0–2.
			for(int i=1; i<=positionInRanking; i++){
				ranking[i-1]=ranking[i];
				names[i-1]=names[i];
			}
			// The name is left empty for typing, which starts on the next Update.
			ranking[positionInRanking]=GeneralInformation.score;
			typeName=true;
		}
	}
}
