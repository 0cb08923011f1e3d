/*
 * Every frame, sets the mip bias of each texture in tex from the qualidade component on the same
 * object.
 */
using UnityEngine;

public class aplicaQualidade : MonoBehaviour {
	public Texture2D[] tex;
	public float maxReducao;
	public float reducao;
	
	void Update () {
		float nQualidade = GetComponent<qualidade>().nQualidade;
		
		// For example, nQualidade 5 and maxReducao 2 give reducao 1: "texturapc" gets 1.5, "lol"
		// gets 1, the rest 0.5.
		reducao = (nQualidade / 10) * maxReducao;
		
		Aplicar();
	}
	
	void Aplicar () {
		for (int i = 0; i < tex.Length; i++) {
			if(tex[i].name == "lol") {
				tex[i].mipMapBias = reducao;
			}
			else if (tex[i].name == "texturapc") {
				tex[i].mipMapBias = reducao*1.5f;
			}
			else {
				tex[i].mipMapBias = reducao/2;
			}
		}	
	}
}
