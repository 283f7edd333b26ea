/*
 * Acts as the off option of a pair. Its blue channel is 0 while selected and 0.5 otherwise. A
 * touch ending on it, while the object named Offv shows its texture, selects it and deselects Onv.
 * It starts selected.
 */
using UnityEngine;

[System.Serializable]
	public class Offv : MonoBehaviour {

	private GUITexture gui;
	public static bool selected=true;
	
	public void  Start (){
			gui =  (GUITexture) GetComponent(typeof(GUITexture));
	}


	public void  Update (){

		
		if (selected)
		{
            Color tempcolor = guiTexture.color;
            tempcolor.b = 0;
            guiTexture.color = tempcolor;
		}

		if (selected==false)
		{
            Color tempcolor = guiTexture.color;
            tempcolor.b = 0.5f;
            guiTexture.color = tempcolor;
		}
	
		if (GameObject.Find("Offv").guiTexture.enabled)
		{
        if (Input.touchCount > 0) {
          for(int i = 0; i < Input.touchCount; i++) {	
			Touch touch= Input.GetTouch(i);

          if ( (touch.phase == TouchPhase.Ended) && guiTexture.HitTest(touch.position) ) {
            selected = true;    
            Onv.selected = false;
            
        }
	}
	}
	}
}
}
