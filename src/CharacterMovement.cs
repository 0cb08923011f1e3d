using UnityEngine;

public class CharacterMovement : MonoBehaviour {
	
	/// <summary>
	/// The speed.
	/// </summary>
	public float speed;
	/// <summary>
	/// The up limit.
	/// </summary>
	public Transform upLimit;
	/// <summary>
	/// The right limit.
	/// </summary>
	public Transform rightLimit;
	/// <summary>
	/// The left limit.
	/// </summary>
	public Transform leftLimit;

	// Use this for initialization
	void Start () {
		// Movement stops at game over because the handler disables this component.
		EventManager.onGameOver+=new EventManager.ChangeInformation(GameOver);
	}
	
	// Update is called once per frame
	void Update () {
		//se o player digtar andar pro lado esquerdo
		if(Input.GetKey(KeyCode.LeftArrow)){
			//armazena a posicao do personagem
			Vector3 aux=transform.position;
			//se a posicao X do personagem for maior do que a do limitador LEFT
			if(aux.x>leftLimit.position.x){
				
				//movimentando o personagem de fato
				transform.Translate(Vector3.left*Time.deltaTime*speed);
				// SendMessage needs a receiver with this exact method name on the same object.
				SendMessage("RaycastToTheLeft");
			}
		}
		//se o player digitar andar pra direita
		if(Input.GetKey(KeyCode.RightArrow)){
			Vector3 aux=transform.position;
			//se a posicao x do personagem for menor do que o limitador direito
			if(aux.x<rightLimit.position.x){
				//movimentando o personagem de fato
				transform.Translate(Vector3.right*Time.deltaTime*speed);
				SendMessage("RaycastToTheRight");
			}
		}
		
	}

	/// <summary>
	/// Method that disables the Character Movement.
	/// </summary>
	void GameOver(){
		// Looks up "Character" by name, so the player object must keep that name.
		GameObject.Find("Character").GetComponent<CharacterMovement>().enabled=false;
	}

	void OnDestroy(){
		EventManager.onGameOver-=new EventManager.ChangeInformation(GameOver);
	}
}
