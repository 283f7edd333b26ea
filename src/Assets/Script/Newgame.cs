/*
 * While the static fadingout flag is set, each Update enables the Tour, Arrow1pl, Exhibition and
 * Game GUI textures and raises each alpha by half the frame time. Clearing fadingout once Tour
 * reaches 0.5 alpha ends the fade; nothing in this class sets it back to true.
 */
using UnityEngine;

[System.Serializable]
	public class Newgame : MonoBehaviour {

		public static bool fadingout = false;
	
		private GUITexture gui;

		public void  Start (){
			gui = (GUITexture) GetComponent(typeof(GUITexture));
		}
	
		public void  Update (){
			select();
		}

public void  select (){


			if (fadingout)
		{
		GameObject.Find("Tour").guiTexture.enabled = true;
		GameObject.Find("Arrow1pl").guiTexture.enabled = true;
		GameObject.Find("Exhibition").guiTexture.enabled = true;
		GameObject.Find("Game").guiTexture.enabled = true;

		// Color is a struct, so a copy is changed and assigned back. Alpha rises by 0.5 per
		// second, so from 0 it reaches 0.5 in about one second at any frame rate.
		float tourAlpha = GameObject.Find("Tour").guiTexture.color.a + (Time.deltaTime/2);
		Color tourColor = GameObject.Find("Tour").guiTexture.color;
            tourColor.a = tourAlpha;
            GameObject.Find("Tour").guiTexture.color = tourColor;
		

		
			float arrowAlpha = GameObject.Find("Arrow1pl").guiTexture.color.a + (Time.deltaTime/2);
			Color arrowColor = GameObject.Find("Arrow1pl").guiTexture.color;
            arrowColor.a = arrowAlpha;
            GameObject.Find("Arrow1pl").guiTexture.color = arrowColor;

		float exhibitionAlpha = GameObject.Find("Exhibition").guiTexture.color.a + (Time.deltaTime/2);
		Color exhibitionColor = GameObject.Find("Exhibition").guiTexture.color;
            exhibitionColor.a = exhibitionAlpha;
            GameObject.Find("Exhibition").guiTexture.color = exhibitionColor;

		float gameAlpha = GameObject.Find("Game").guiTexture.color.a + (Time.deltaTime/2);
		Color gameColor = GameObject.Find("Game").guiTexture.color;
            gameColor.a = gameAlpha;
            GameObject.Find("Game").guiTexture.color = gameColor;
		 

			// Only Tour's alpha is checked; the other three stop wherever they are, matching Tour
			// only if they started equal.
			if (GameObject.Find("Tour").guiTexture.color.a >=0.5f ) fadingout = false;
		}
	}
}
