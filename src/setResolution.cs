/*
 * Sets the windowed screen resolution to Xwidth by Xheight once at startup.
 */
using UnityEngine;

public class setResolution : MonoBehaviour {
	public int Xwidth;
	public int Xheight;
	
	void Start() {
	Screen.SetResolution(Xwidth,Xheight,false);	
	}
}
