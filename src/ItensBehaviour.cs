using UnityEngine;

public class ItensBehaviour : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Subscribes once per spawned item.
		EventManager.onGameOver+=new EventManager.ChangeInformation(GameOver);
	}
	
	// Update is called once per frame
	void Update () {
		//movendo o item para baixo
		transform.Translate(Vector3.down*Time.deltaTime*GeneralInformation.speed);
		//se ele tiver chegado ao fim da tela ele eh deletado
		Vector3 aux=transform.position;
		// downLimit is the static copy set in GeneralInformation.Start, which must run before any
		// item updates.
		if(aux.y<GeneralInformation.downLimit.position.y){
			Destroy(gameObject);
		}
	}

	void GameOver(){

	}

	void OnDestroy(){
		EventManager.onGameOver-=new EventManager.ChangeInformation(GameOver);
	}
}
