using UnityEngine;

public class GambiarraPausa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Time.timeScale persists across scene loads, so a scene left while paused would otherwise
		// start frozen.
		Time.timeScale=1f;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
