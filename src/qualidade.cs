using UnityEngine;

public class qualidade : MonoBehaviour {
	public int nQualidade;
	
	// Update is called once per frame
	void Update () {
		// Values above 13 snap to 10, so 11 to 13 pass unchanged.
		if(nQualidade > 13) {
			nQualidade = 10;
		}
		if(nQualidade < 0) {
			nQualidade = 0;
		}
	}
}
