using UnityEngine;

public class rotacaoAleatoria : MonoBehaviour {
public float maxX;
public float maxY;
public float maxZ;
	
public float rotX;
public float rotY;
public float rotZ;	
	
	// Use this for initialization
	void Start () {
		// Each axis gets a fixed rate picked once, uniformly between -max and +max degrees per
		// second.
		rotX = Random.value * maxX * 2 - maxX;
		rotY = Random.value * maxY * 2 - maxY;
		rotZ = Random.value * maxZ * 2 - maxZ;
	}
		
		// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(rotX,rotY,rotZ) * Time.deltaTime);
	}
}
