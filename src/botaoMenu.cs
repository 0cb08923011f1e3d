using UnityEngine;

/// <summary>
/// Hover effect for a menu sign: while the mouse is over it, the sign spins, both turn dark red,
/// and this object stretches along z.
/// </summary>
public class botaoMenu : MonoBehaviour {

	/// <summary>
	/// The placa.
	/// </summary>
	public GameObject placa;
	/// <summary>
	/// The rotacao.
	/// </summary>
	public Vector3 rotacao;
	/// <summary>
	/// The mouse on.
	/// </summary>
	public bool mouseOn;
	/// <summary>
	/// The escala max.
	/// </summary>
	public float escalaMax;
	/// <summary>
	/// The escala atual.
	/// </summary>
	public float escalaAtual;
	/// <summary>
	/// The taxa de rotacao.
	/// </summary>
	public float taxaDeRotacao;

	// Use this for initialization
	void Start () {

		// Captured once, so in scene 2 every frame rotates and lerps by the first frame's delta
		// rather than the current one.
		taxaDeRotacao=Time.deltaTime;
		// The resting z scale. Mouse exit lerps back to this value, and hover lerps toward
		// escalaMax.
		escalaAtual=transform.localScale.z;
	}

	/// <summary>
	/// Raises the mouse enter event.
	/// </summary>
	void OnMouseEnter(){

		mouseOn=true;
	}

	/// <summary>
	/// Raises the mouse exit event.
	/// </summary>
	void OnMouseExit(){

		mouseOn=false;
	}

	// Update is called once per frame
	void Update () {
		// Scene 2 uses the delta fixed at Start. Other scenes use the live delta, which is zero
		// while timeScale is zero.
		if(Application.loadedLevel==2){
			if(mouseOn){
				placa.transform.Rotate(rotacao*taxaDeRotacao,Space.World);
				placa.renderer.material.SetColor("_OutlineColor",new Color(0.5f,0,0,1));
				renderer.material.color=new Color(0.5f,0,0,1);
				// The lerp factor is 10*delta. At 0.016 s per frame it closes about 16% of the
				// remaining gap each frame.
				transform.localScale=new Vector3(transform.localScale.x,transform.localScale.y,Mathf.Lerp(transform.localScale.z,escalaMax,10*taxaDeRotacao));
			}
			else{
				placa.renderer.material.SetColor("_OutlineColor",Color.black);
				renderer.material.color=Color.black;
				transform.localScale=new Vector3(transform.localScale.x,transform.localScale.y,Mathf.Lerp(transform.localScale.z,escalaAtual,10*taxaDeRotacao));
			}
		}
		else{
			if(mouseOn){
				// Scales with Time.deltaTime, so the sign stops spinning while the game is paused.
				placa.transform.Rotate(rotacao*Time.deltaTime,Space.World);
				placa.renderer.material.SetColor("_OutlineColor",new Color(0.5f,0,0,1));
				renderer.material.color=new Color(0.5f,0,0,1);
				transform.localScale=new Vector3(transform.localScale.x,transform.localScale.y,Mathf.Lerp(transform.localScale.z,escalaMax,10*Time.deltaTime));
			}
			else{
				placa.renderer.material.SetColor("_OutlineColor",Color.black);
				renderer.material.color=Color.black;
				transform.localScale=new Vector3(transform.localScale.x,transform.localScale.y,Mathf.Lerp(transform.localScale.z,escalaAtual,10*Time.deltaTime));
			}
		}
	}
}
