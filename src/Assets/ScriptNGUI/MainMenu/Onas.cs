using UnityEngine;

[System.Serializable]
public class Onas : MonoBehaviour {

	
	private GUITexture gui;
	public static bool qt=true;
	
	
	public void Start () {
		gui=GetComponent(typeof(GUITexture)) as GUITexture;
	}
	
	public void Update () {	
	
    if(qt==true)
    {
        int i=0;
		Color tempcolor = guiTexture.color;
		tempcolor.b = i;
		guiTexture.color = tempcolor;
    }	
	
     if(qt==false)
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
				    qt = true;
					Offas.qp = false;
				}
			}
		}

	}
	
  }
}
