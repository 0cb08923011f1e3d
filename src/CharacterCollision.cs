using UnityEngine;

/// <summary>
/// Catch detection. Rays from the origin points find tagged items, then raise events and update
/// score and speed.
/// </summary>
public class CharacterCollision : MonoBehaviour {

	/// <summary>
	/// The raycast origins (check baixo) default.
	/// </summary>
	public Transform[] raycastOriginsDefault;
	/// <summary>
	/// The raycast origins (check baixo) left.
	/// </summary>
	public Transform[] raycastOriginsLeft;
	/// <summary>
	/// The raycast origins (check baixo) right.
	/// </summary>
	public Transform[] raycastOriginsRight;
	/// <summary>
	/// The raycast reach.
	/// </summary>
	public float raycastReach;
	/// <summary>
	/// The speed increase rate.
	/// </summary>
	public float speedIncreaseRate;
	/// <summary>
	/// The sound FX.
	/// </summary>
	public GameObject soundFX;
	/// <summary>
	/// The good item sound.
	/// </summary>
	public AudioClip goodItemSound;
	/// <summary>
	/// The bad item sound.
	/// </summary>
	public AudioClip badItemSound;
	/// <summary>
	/// The hit.
	/// </summary>
	RaycastHit hit;
	/// <summary>
	/// The compare game objects.
	/// </summary>
	GameObject compareGameObjects;

	// Use this for initialization
	void Start () {
		EventManager.onGameOver+=new EventManager.ChangeInformation(GameOver);
	}
	
	// Update is called once per frame
	void Update () {
		// Upward rays are cast every frame. Sideways rays are cast only when CharacterMovement
		// sends a message while moving.
		for(int i=0;i<raycastOriginsDefault.Length;i++){
			//Faz o desenho do raycast
			Debug.DrawRay(raycastOriginsDefault[i].position,Vector3.up,Color.red);
			
			//se o RAIO hitar algo...
			if(Physics.Raycast(raycastOriginsDefault[i].position,Vector3.up, out hit, raycastReach)){
				// compareGameObjects keeps one item from counting twice, because Destroy only
				// takes effect at the end of the frame.
				if(hit.collider.gameObject.tag=="Good_Item"&&hit.collider.gameObject!=compareGameObjects){
					soundFX.audio.clip=goodItemSound;
					soundFX.audio.volume=1f;
					soundFX.audio.Play();
					EventManager.OnGoodItemContact();
					//Dizer ao quality manager que esta na hora de aumentar a velocidade
					GameObject.Find ("SpawnManager").GetComponent<GeneralInformation>().IncreaseSpeed();
					// Recording before Destroy keeps the reference. Destroy is deferred, so the
					// later order at the other sites records the same object.
					compareGameObjects=hit.collider.gameObject;
					Destroy(hit.collider.gameObject);
				}
				
				//se o RAIO colidiu com um elemento ruim
				else if(hit.collider.gameObject.tag=="Bad_Item"&&hit.collider.gameObject!=compareGameObjects){
					
					soundFX.audio.clip=badItemSound;
					soundFX.audio.volume=1f;
					soundFX.audio.Play();
					
					// The bad-item path calls DecreaseScore on the shared GeneralInformation,
					// which shrinks the quality meter.
					EventManager.OnBadItemContact();
					//Dizer ao quality manager que esta na hora de diminuir a velocidade
					GameObject.Find ("SpawnManager").GetComponent<GeneralInformation>().DecreaseScore();
					Destroy(hit.collider.gameObject);
					
					compareGameObjects=hit.collider.gameObject;
				}
				
			}
		}
	}

	/// <summary>
	/// Raycasts to the left.
	/// </summary>
	void RaycastToTheLeft(){
		// Invoked by name through SendMessage from CharacterMovement. Renaming it breaks that call
		// without a compile error.
		for(int i=0;i<raycastOriginsLeft.Length;i++){
			//Faz o desenho do raycast
			Debug.DrawRay(raycastOriginsLeft[i].position,Vector3.left,Color.red);
			//se o RAIO hitar algo...
			if(Physics.Raycast(raycastOriginsLeft[i].position,Vector3.left, out hit, raycastReach)){
				
				//se o RAIO colidiu com um elemento bom
				if(hit.collider.gameObject.tag=="Good_Item"&&hit.collider.gameObject!=compareGameObjects){
					soundFX.audio.clip=goodItemSound;
					soundFX.audio.volume=1f;
					soundFX.audio.Play();
					EventManager.OnGoodItemContact();
					//Dizer ao quality manager que esta na hora de aumentar a velocidade
					GameObject.Find ("SpawnManager").GetComponent<GeneralInformation>().IncreaseSpeed();
					Destroy(hit.collider.gameObject);
					compareGameObjects=hit.collider.gameObject;
				}
				
				//se o RAIO colidiu com um elemento ruim
				else if(hit.collider.gameObject.tag=="Bad_Item"&&hit.collider.gameObject!=compareGameObjects){
					soundFX.audio.clip=badItemSound;
					soundFX.audio.volume=1f;
					soundFX.audio.Play();
					EventManager.OnBadItemContact();
					//Dizer ao quality manager que esta na hora de diminuir a velocidade
					GameObject.Find ("SpawnManager").GetComponent<GeneralInformation>().DecreaseScore();
					Destroy(hit.collider.gameObject);
					compareGameObjects=hit.collider.gameObject;
				}
				
			}
		}
	}

	/// <summary>
	/// Raycasts to the right.
	/// </summary>
	void RaycastToTheRight(){
		// Invoked by name through SendMessage from CharacterMovement while it moves right.
		for(int i=0;i<raycastOriginsRight.Length;i++){
			//Faz o desenho do raycast
			Debug.DrawRay(raycastOriginsRight[i].position,Vector3.right,Color.red);
			//se o RAIO hitar algo...
			if(Physics.Raycast(raycastOriginsRight[i].position,Vector3.right, out hit, raycastReach)){
				
				//se o RAIO colidiu com um elemento bom
				if(hit.collider.gameObject.tag=="Good_Item"&&hit.collider.gameObject!=compareGameObjects){
					soundFX.audio.clip=goodItemSound;
					soundFX.audio.volume=1f;
					soundFX.audio.Play();
					EventManager.OnGoodItemContact();
					//Dizer ao quality manager que esta na hora de aumentar a velocidade
					GameObject.Find ("SpawnManager").GetComponent<GeneralInformation>().IncreaseSpeed();
					Destroy(hit.collider.gameObject);
					compareGameObjects=hit.collider.gameObject;
				}
				
				//se o RAIO colidiu com um elemento ruim
				else if(hit.collider.gameObject.tag=="Bad_Item"&&hit.collider.gameObject!=compareGameObjects){
					soundFX.audio.clip=badItemSound;
					soundFX.audio.volume=1f;
					soundFX.audio.Play();
					EventManager.OnBadItemContact();
					//Dizer ao quality manager que esta na hora de diminuir a velocidade
					GameObject.Find ("SpawnManager").GetComponent<GeneralInformation>().DecreaseScore();
					Destroy(hit.collider.gameObject);
					compareGameObjects=hit.collider.gameObject;
				}
				
			}
		}
	}

	/// <summary>
	/// Clearing the last hit lets a later run start without a stale reference.
	/// </summary>
	void GameOver(){
		//removendo o character
		GameObject.Find("Character").GetComponent<CharacterCollision>().enabled=false;
		compareGameObjects=null;
	}

	void OnDestroy(){
		EventManager.onGameOver-=new EventManager.ChangeInformation(GameOver);
	}
}
