using UnityEngine;

public class ParticlesScripts : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

			// Ties particle speed and density to the fall speed. At speed 6, emission is 30 per
			// second.
			particleSystem.startSpeed=GeneralInformation.speed;
			particleSystem.emissionRate=5*GeneralInformation.speed;
		
	}
}
