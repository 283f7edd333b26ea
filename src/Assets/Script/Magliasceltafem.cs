/*
 * On Awake, applies the texture for the chosen Outfit.outfitfem; any value outside 1–3 leaves the
 * material as it was.
 */
using UnityEngine;

[System.Serializable]
	public class Magliasceltafem : MonoBehaviour {

		public void  Awake (){
	
		if (Outfit.outfitfem==1 ) renderer.material.mainTexture = (Texture)Resources.Load("WTFPblue");
		if (Outfit.outfitfem==2 ) renderer.material.mainTexture = (Texture)Resources.Load("WTFPgrey");
		if (Outfit.outfitfem==3 ) renderer.material.mainTexture = (Texture)Resources.Load("WTFPorange");
		
	}
}
