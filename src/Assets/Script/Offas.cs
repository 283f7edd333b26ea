using UnityEngine;

[System.Serializable]
	public class Offas : MonoBehaviour {

	private GUITexture gui;
	public static bool selected;
	
	public void  Start (){
			gui =  (GUITexture) GetComponent(typeof(GUITexture));
	}


	public void  Update (){



			if (selected)
		{
		    int i = 0;
            Color w = guiTexture.color;
            w.b = i;
            guiTexture.color = w;
		}

		if (selected==false)
		{
		    float z = 0.5f;
            Color y = guiTexture.color;
            y.b = z;
            guiTexture.color = y;
		}
	

		if (GameObject.Find("Offas").guiTexture.enabled)
		{
        if (Input.touchCount > 0) {
          for(int i = 0; i < Input.touchCount; i++) {	
			Touch touch= Input.GetTouch(i);

          if ( (touch.phase == TouchPhase.Ended) && guiTexture.HitTest(touch.position) ) {
            selected = true;
    		Onas.selected = false;
            
        }
	}
	}
	}
}
}
