/*
 * Every frame, switches two particle emitters based on the arrow keys held. Holding Left turns on
 * fdir, holding Right turns on fesq, and holding neither turns both off.
 */
using UnityEngine;

public class ativaFumaca : MonoBehaviour {
	public GameObject fdir;
	public GameObject fesq;
	
	// Update is called once per frame
	void Update () {
		// Left is checked first, so holding both arrows acts like Left alone.
		if(Input.GetKey(KeyCode.LeftArrow)) {
			fesq.GetComponent<ParticleSystem>().enableEmission = false;
			fdir.GetComponent<ParticleSystem>().enableEmission = true;
		}
		else if(Input.GetKey(KeyCode.RightArrow)) {
			fesq.GetComponent<ParticleSystem>().enableEmission = true;
			fdir.GetComponent<ParticleSystem>().enableEmission = false;
		}
		else {
			fesq.GetComponent<ParticleSystem>().enableEmission = false;
			fdir.GetComponent<ParticleSystem>().enableEmission = false;
		}
	}
}
