using UnityEngine;

public class rotacaoCooler : MonoBehaviour {
	public Vector3 rot;

	// Update is called once per frame
	void Update () {
		// rot is in degrees per second, so the spin rate does not depend on the frame rate.
		transform.Rotate(rot * Time.deltaTime);
	}
}
