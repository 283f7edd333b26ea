/*
 * On Awake, picks a random outfit from 1 up to, but not including, Outfit.outfitmax. It retries
 * until the pick differs from Outfit.outfit, then applies the texture. Because stoprandom is
 * static, later instances reuse the first pick.
 */
using UnityEngine;

[System.Serializable]
	public class Maglia : MonoBehaviour {

	
		public void  Awake (){

		Setup();
	}


		public static int random;

		public static bool stoprandom;

		public void  Setup (){
		
		if(!stoprandom)
		{ 	random = Random.Range(1, Outfit.outfitmax);
			if (random==Outfit.outfit) Setup();
		}
		
		if (random==1 ) renderer.material.mainTexture = (Texture)Resources.Load("White");
		if (random==2 ) renderer.material.mainTexture = (Texture)Resources.Load("Yellow");
		if (random==3 ) renderer.material.mainTexture = (Texture)Resources.Load("Green");
		
		stoprandom=true;
			
	}
}
