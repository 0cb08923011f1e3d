/*
 * Static events relay item contacts and game over between scripts; subscribers add handlers in
 * Start and remove them in OnDestroy.
 */
using UnityEngine;

public class EventManager : MonoBehaviour {

	public delegate void ChangeInformation();
	public static event ChangeInformation onGoodItemContact;
	public static event ChangeInformation onBadItemContact;
	public static event ChangeInformation onGameOver;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void OnGoodItemContact(){
		onGoodItemContact();
	}
	
	public static void OnBadItemContact(){
	}

	public static void GameOver(){
		// Runs every subscribed GameOver handler, in subscription order.
		onGameOver();
	}

}
