/*
 * Shows a series of tutorial images on tutorialScreen, moving forward one image per mouse click.
 * On reaching the last image it activates every object tagged "Botoes" and hides the tutorial
 * controls.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	public GameObject tutorialScreen;
	public GameObject self;
	public GameObject optText;
	public Texture2D[] tutorialImages;
	public int index;
	
	GameObject[] buttons;
	
	// Use this for initialization
	void Start () {
		index = 0;
		tutorialScreen.renderer.material.mainTexture = tutorialImages[0];
		
		buttons = GameObject.FindGameObjectsWithTag("Botoes");
		
	}
	
	void OnMouseUp() {
		index++;
		tutorialScreen.renderer.material.mainTexture = tutorialImages[index];
		
		if (index == tutorialImages.Length-1) {
			for (int i=0; i < buttons.Length; i++) {
				buttons[i].SetActiveRecursively(true);
			}
			self.renderer.enabled = false;
			optText.renderer.enabled = false;
			// Turning off this collider stops further OnMouseUp calls, so index cannot be pushed
			// past the last image.
			collider.enabled = false;
			renderer.enabled = false;
		}
	}
}
