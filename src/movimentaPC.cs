using UnityEngine;

public class movimentaPC : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	 // A and D push along local x in opposite directions, 10 units per second.
	 if(Input.GetKey(KeyCode.A)){
		transform.Translate(new Vector3(10*Time.deltaTime,0,0));	
		}
		if(Input.GetKey(KeyCode.D)){
			transform.Translate(new Vector3(-10*Time.deltaTime,0,0));	
		}
	}
}
