using UnityEngine;

public class AudioButton : MonoBehaviour {

	/// <summary>
	/// The sound FX.
	/// </summary>
	public GameObject soundFX;
	/// <summary>
	/// The selection.
	/// </summary>
	public AudioClip selection;


	// Use this for initialization
	void Start () {

		// A single shared emitter found by tag. Setting its clip replaces whatever it was playing.
		soundFX=GameObject.FindGameObjectWithTag("MouseFX");
	}

	/// <summary>
	/// Raises the mouse enter event.
	/// </summary>
	void OnMouseEnter(){

		soundFX.audio.clip=selection;
		soundFX.audio.Play();
	}
}
