/*
 * On Start, picks a random female outfit from 1 up to, but not including, Outfit.outfitfemmax. It
 * retries until the pick differs from Outfit.outfitfem, then applies the matching texture. Because
 * stoprandom is static, every later instance reuses that first number.
 */
using UnityEngine;

[System.Serializable]
	public class Magliafem : MonoBehaviour {

	public void  Start (){
	
		Setup();

	}
	
	public static int random;
	public static bool b_Setup = false;

		public static bool stoprandom;

		public void  Setup (){
		
		if(!stoprandom)
		{ 	random = Random.Range(1, Outfit.outfitfemmax);
			if (random==Outfit.outfitfem) Setup();
		}
		
		if (random==1 ) renderer.material.mainTexture = (Texture)Resources.Load("WTFPblue");
		if (random==2 ) renderer.material.mainTexture = (Texture)Resources.Load("WTFPgrey");
		if (random==3 ) renderer.material.mainTexture = (Texture)Resources.Load("WTFPorange");
		

				stoprandom=true;
			
	}
}
