using UnityEngine;

public class animacaoPc : MonoBehaviour {
	public float a;
	public float b;
	public float pos;
	public float speed;
	public bool subiu;
	
	// Update is called once per frame
	void Update () {
		
		// Only z is driven from pos; x and y stay where they are.
		transform.position = new Vector3 (transform.position.x, transform.position.y, pos);
	}
}
