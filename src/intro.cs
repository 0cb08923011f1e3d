/*
 * Plays the images in img one at a time by changing each material's alpha at velocidade per
 * second. Each image fades in, holds for 2 seconds, fades out, and waits 2 more seconds. After the
 * last image, scene 1 is loaded.
 */
using UnityEngine;

public class intro : MonoBehaviour {
public GameObject[] img;
public int index;
public float velocidade;
public float espera;
public bool fadeIn;
public bool fadeOut;


// Use this for initialization
void Start () {
		fadeIn = true;
		fadeOut = false;
		index = 0;
}
	
	// Update is called once per frame
void Update () {
	Debug.Log( img[index].renderer.material.color.a);
	if(fadeIn == true) {
		FadeIn();	
	}
	else {
		FadeOut();
	}
	if(index == img.Length) {
		Application.LoadLevel(1);	
	}
}

void FadeIn () {
	if (img[index].renderer.material.color.a < 1) {
		img[index].renderer.material.color = new Color (img[index].renderer.material.color.r, img[index].renderer.material.color.g, img[index].renderer.material.color.b, img[index].renderer.material.color.a + velocidade * Time.deltaTime);
	}
	if(img[index].renderer.material.color.a >= 1) {
		espera+=Time.deltaTime;
		// espera counts seconds at full opacity and is reset so the next wait starts from zero.
		if(espera >= 2) {
			fadeIn = false;
			espera = 0;
		}
	}
}
void FadeOut () {
	if (img[index].renderer.material.color.a > 0) {
		img[index].renderer.material.color = new Color (img[index].renderer.material.color.r, img[index].renderer.material.color.g, img[index].renderer.material.color.b, img[index].renderer.material.color.a - velocidade * Time.deltaTime);
	}
	if(img[index].renderer.material.color.a <= 0) {
		espera+=Time.deltaTime;
		if(espera >= 2) {
			fadeIn = true;
			// FadeOut runs before the check below in the same Update, so the scene loads in the
			// frame the last image finishes.
			index++;
			espera = 0;
		}
	}
}
}
