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

		float a = GameObject.Find("Tour").guiTexture.color.a + (Time.deltaTime/2);
		Color bs = GameObject.Find("Tour").guiTexture.color;
            bs.a = a;
            GameObject.Find("Tour").guiTexture.color = bs;
		

		
			float i = GameObject.Find("Arrow1pl").guiTexture.color.a + (Time.deltaTime/2);
			Color w = GameObject.Find("Arrow1pl").guiTexture.color;
            w.a = i;
            GameObject.Find("Arrow1pl").guiTexture.color = w;

		float x = GameObject.Find("Exhibition").guiTexture.color.a + (Time.deltaTime/2);
		Color y = GameObject.Find("Exhibition").guiTexture.color;
            y.a = x;
            GameObject.Find("Exhibition").guiTexture.color = y;

		float z = GameObject.Find("Game").guiTexture.color.a + (Time.deltaTime/2);
		Color asz = GameObject.Find("Game").guiTexture.color;
            asz.a = z;
            GameObject.Find("Game").guiTexture.color = asz;
		 

			if (GameObject.Find("Tour").guiTexture.color.a >=0.5f ) fadingout = false;
		}
	}
}
