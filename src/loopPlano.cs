using UnityEngine;

public class loopPlano : MonoBehaviour {
	public float distancia;
	public float velocidade;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(0,-velocidade,0)*Time.deltaTime);
		distancia += velocidade * Time.deltaTime;
		
		// After 21 units of travel the plane jumps back by the distance covered, making the floor
		// loop.
		if (distancia >= 21) {
			transform.Translate(new Vector3(0,distancia,0));
			// The speed change takes effect only at a loop boundary.
			velocidade = GeneralInformation.speed;
			distancia = 0;
		}
		
	}
}
