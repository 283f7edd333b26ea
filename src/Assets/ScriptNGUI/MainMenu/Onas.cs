using UnityEngine;

[System.Serializable]
public class Onas : MonoBehaviour {

	
	private GUITexture gui;
	public static bool selected=true;
	
	
	public void Start () {
		gui=GetComponent(typeof(GUITexture)) as GUITexture;
	}
	
	public void Update () {	
	
    if(selected==true)
    {
        int i=0;
		Color tempcolor = guiTexture.color;
		tempcolor.b = i;
		guiTexture.color = tempcolor;
    }	
	
     if(selected==false)
    {
        
        
        float i=0.5f;
		Color tempcolor = guiTexture.color;
		tempcolor.b = i;
		guiTexture.color = tempcolor;
    }

	
	if (GameObject.Find("Onas").guiTexture.enabled == true) {
		
		if (Input.touchCount > 0) {
			for(int i = 0; i < Input.touchCount; i ++) {
				
				Touch touch = Input.GetTouch(i);
				
				if (touch.phase == TouchPhase.Ended && guiTexture.HitTest( touch.position )) {
				    selected = true;
					Offas.selected = false;
				}
			}
		}

	}
	
  }
}
