using UnityEngine;

public class Replay : MonoBehaviour {

	/// <summary>
	/// Statics survive a scene reload, so they are reset by hand here.
	/// </summary>
	void OnMouseUp(){
		//precisa resetar a pontuacao
		GeneralInformation.score=0;
		//tem que resetar os aspectos do player
		GeneralInformation.speed=GeneralInformation.initialSpeed;
		GeneralInformation.resolution=GeneralInformation.initialResolution;
		//atualiza o scoore increase rate
		GameObject.Find("SpawnManager").GetComponent<GeneralInformation>().scoreIncreaseRate=0;
		//pede pro ranking manager uma tela com o scoring
		GameObject.Find("RankingManager(Clone)").GetComponent<Ranking>().typeName=false;

	}
}
