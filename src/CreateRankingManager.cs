using UnityEngine;

public class CreateRankingManager : MonoBehaviour {

	/// <summary>
	/// The ranking manager.
	/// </summary>
	public GameObject rankingManager;

	// Use this for initialization
	void Start () {
		//verifica se tem algum ranking sendo criado e se nao tiver cria um...
		if(GameObject.Find ("RankingManager(Clone)")==null){
			// Instantiate appends "(Clone)" to the name, and other scripts find the ranking by
			// that exact name. A second manager is never created while one exists.
			Instantiate (rankingManager);}
		// retira esse script da cena
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {		
	}
}
