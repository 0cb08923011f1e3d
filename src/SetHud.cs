using UnityEngine;

public class SetHud : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// The inset is given as screen fractions so the HUD follows the resolution. At 1920 wide,
		// x is about 170 px.
		guiTexture.pixelInset=new Rect(Screen.width/11.26408f,Screen.height/1.079525f,Screen.width/33.93665f,Screen.height/23.809523f);
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
