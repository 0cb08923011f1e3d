using UnityEngine;

public class TextBar : MonoBehaviour {

	public float wait;
	public float timePassed;

	// Use this for initialization
	void Start () {

		timePassed=0;
	}
	
	// Update is called once per frame
	void Update () {
		timePassed+=Time.deltaTime;
		// Toggles visibility every wait seconds to make the cursor blink.
		if(timePassed>=wait){
			renderer.enabled=!renderer.enabled;
			timePassed=0;
		}
	}
}
