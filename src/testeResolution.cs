using UnityEngine;

public class testeResolution : MonoBehaviour {
	public Texture2D tex;
	public float mipmapbias;
	
	void Start() {
		// The bias is reset on start; Update then reapplies the field every frame.
		mipmapbias = 0;	
	}
	// Update is called once per frame
	void Update () {
		tex.mipMapBias = mipmapbias;
	}
}
