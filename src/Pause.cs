using UnityEngine;

public class Pause : MonoBehaviour {
	
	/// <summary>
	/// The buttons.
	/// </summary>
	GameObject[] buttons;

	// Use this for initialization
	void Start () {
		// Pause stops working after game over, because the handler disables this component.
		EventManager.onGameOver+=new EventManager.ChangeInformation(GameOver);
		Time.timeScale=1;
		// FindGameObjectsWithTag skips inactive objects, so the buttons must be active when this
		// Start runs.
		buttons = GameObject.FindGameObjectsWithTag("Gamb");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			// A nonzero timeScale means running, so Escape toggles between paused (0) and running
			// (1).
			if(Time.timeScale>0){
				renderer.enabled=true;
				Time.timeScale=0;
				for(int i=0;i<buttons.Length;i++){
					buttons[i].SetActiveRecursively(true);
				}
			}
			else{
				Time.timeScale=1;
				renderer.enabled=false;
				for(int i=0;i<buttons.Length;i++){
					buttons[i].SetActiveRecursively(false);
				}
			}
		}
	}

	/// <summary>
	/// Method that disables the pause script.
	/// </summary>
	void GameOver(){

		GameObject.Find("PausePlane").GetComponent<Pause>().enabled=false;
	}

	void OnDestroy(){
		EventManager.onGameOver-=new EventManager.ChangeInformation(GameOver);
	}
}
