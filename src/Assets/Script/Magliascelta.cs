/*
 * On Awake, applies the texture for the chosen Outfit.outfit; any value outside 1–3 leaves the
 * material unchanged.
 */
using UnityEngine;

[System.Serializable]
	public class Magliascelta : MonoBehaviour {

		public void  Awake (){
	
		if (Outfit.outfit==1 ) renderer.material.mainTexture = (Texture)Resources.Load("White");
		if (Outfit.outfit==2 ) renderer.material.mainTexture = (Texture)Resources.Load("Yellow");
		if (Outfit.outfit==3 ) renderer.material.mainTexture = (Texture)Resources.Load("Green");
		
	}
}
