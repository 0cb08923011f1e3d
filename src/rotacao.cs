using UnityEngine;

public class rotacao : MonoBehaviour {
	public float rot;
	public float speed;
	
	// Update is called once per frame
	void Update () {
		rot += speed * Time.deltaTime;
		// The angle wraps to stay below 360; x is held at -90.
		if(rot >= 360){
			rot = rot - 360;
		}
		transform.eulerAngles = new Vector3(-90,rot,0);
	
	}
}
