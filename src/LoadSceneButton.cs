using UnityEngine;

public class LoadSceneButton : MonoBehaviour {

	/// <summary>
	/// The scene to load.
	/// </summary>
	public int sceneToLoad;

	/// <summary>
	/// Raises the mouse up event.
	/// </summary>
	void OnMouseUp(){
		// sceneToLoad is a build index.
		Application.LoadLevel(sceneToLoad);
	}
}
