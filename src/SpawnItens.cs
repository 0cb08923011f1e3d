using UnityEngine;

public class SpawnItens : MonoBehaviour {

	/// <summary>
	/// The right limit.
	/// </summary>
	public Transform rightLimit;
	/// <summary>
	/// The left limit.
	/// </summary>
	public Transform leftLimit;
	/// <summary>
	/// The up limit.
	/// </summary>
	public Transform upLimit;
	/// <summary>
	/// The time between spawns.
	/// </summary>
	public float timeBetweenSpawns;
	/// <summary>
	/// The spawneable itens.
	/// </summary>
	public GameObject[] spawneableItens;
	/// <summary>
	/// The spawning (Y) offset.
	/// </summary>
	public float spawningYOffset;
	/// <summary>
	/// The item to spawn.
	/// </summary>
	int itemToSpawn;
	/// <summary>
	/// The time since last spawn.
	/// </summary>
	float timeSinceLastSpawn;
	/// <summary>
	/// The initial time between spawns.
	/// </summary>
	float initialTimeBetweenSpawns;
	/// <summary>
	/// The position to spawn.
	/// </summary>
	Vector3 positionToSpawn;

	// Use this for initialization
	void Start () {
		//instanciando o metodo de perder os itens bons
		EventManager.onGoodItemContact += new EventManager.ChangeInformation(ReduceTimeBetweenSpawns);

		EventManager.onGameOver+=new EventManager.ChangeInformation(GameOver);
		// The base interval for the steps in ReduceTimeBetweenSpawns.
		initialTimeBetweenSpawns=timeBetweenSpawns;
	
	}
	
	// Update is called once per frame
	void Update () {
		//atualza do timer dos spawns
		timeSinceLastSpawn+=Time.deltaTime;
		//se o timer jah for maior ou igual qum dado numero de segundos
		if(timeSinceLastSpawn>=timeBetweenSpawns){

			//sorteia a posicao de spawn
			positionToSpawn=new Vector3(Random.Range(leftLimit.position.x,rightLimit.position.x),upLimit.position.y+spawningYOffset,0);
			//spawna os itens
			Instantiate(spawneableItens[Random.Range(0,spawneableItens.Length)],positionToSpawn,upLimit.rotation);
			//zera o timer dos spawns
			timeSinceLastSpawn=0;
		}
	}
	/// <summary>
	/// Reduces the time between the spawns.
	/// </summary>
	void ReduceTimeBetweenSpawns(){
		// With a 1 s base and a rate of 0.1, each catch removes 0.1 s while the interval is above
		// 0.2 s, then 0.01 s until 0.1 s.
		if(timeBetweenSpawns>initialTimeBetweenSpawns*GeneralInformation.speedIncreaseRate*2){
			timeBetweenSpawns-=initialTimeBetweenSpawns*GeneralInformation.speedIncreaseRate;
		}
		else if(timeBetweenSpawns>0.1f){
			timeBetweenSpawns-=0.01f;
		}
	}
	
	void GameOver(){
		// Stops spawning after game over. Items already falling keep moving.
		GameObject.Find("SpawnManager").GetComponent<SpawnItens>().enabled=false;
	}

	void OnDestroy(){
		EventManager.onGoodItemContact-=new EventManager.ChangeInformation(ReduceTimeBetweenSpawns);
		EventManager.onGameOver-=new EventManager.ChangeInformation(GameOver);
	}
}
