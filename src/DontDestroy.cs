using UnityEngine;

/// <summary>
/// Keeps this object alive when a new scene loads.
/// </summary>
public class DontDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	//marca para que a GameObject em questao nao seja destruida em uma nova cena
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
