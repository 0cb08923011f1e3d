using UnityEngine;

public class DisplayRanking : MonoBehaviour {

	/// <summary>
	/// The ranking to display.
	/// </summary>
	public Ranking rankingToDisplay;		//O ranking que sera exibido
	/// <summary>
	/// The ranking hud text.
	/// </summary>
	private TextMesh rankingHudText;		//O HUD de texto do ranking
	/// <summary>
	/// The ranking hud numbers.
	/// </summary>
	private TextMesh rankingHudNumbers;		//O HUD de numeros do ranking

	// Use this for initialization
	void Start () {
		//guarda as reffs dos huds do ranking
		rankingHudText=GameObject.Find ("RankingText").GetComponent<TextMesh>();
		// Needs objects named RankingText, RankingNumbers and RankingManager(Clone) in the scene.
		rankingHudNumbers=GameObject.Find ("RankingNumbers").GetComponent<TextMesh>();
		//procura o script que contem todas as informacoes do ranking
		rankingToDisplay=GameObject.Find ("RankingManager(Clone)").GetComponent<Ranking>();

		//agora eu vo popular este texto
		for(int i=rankingToDisplay.names.Length-1; i>=0; i--){
			//verifica se esta no decimo lugar para deixar "10" ao inves de apenas "0" no display
			if(rankingToDisplay.names.Length-i!=10){
				// Walks from the last index, so index 9, the best score, is shown as 01. Index 0
				// gives "10", which needs no leading zero.
				rankingHudText.text+="0"+(rankingToDisplay.names.Length-i).ToString()+" - "+rankingToDisplay.names[i]+"\n";
			}
			else{
				rankingHudText.text+=(rankingToDisplay.names.Length-i).ToString()+" - "+rankingToDisplay.names[i]+"\n";
			}
			//adiciona os pontos de cada player na hud de numeros de rankingHudNumbers
			rankingHudNumbers.text+=rankingToDisplay.ranking[i]+"\n";
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
