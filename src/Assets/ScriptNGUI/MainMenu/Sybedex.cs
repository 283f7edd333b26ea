/*
 * Shows its selected state through the GUITexture's blue channel and selects itself when a touch
 * ends over it. The static flag starts false and is shared with Offar.
 */
using UnityEngine;

[System.Serializable]
public class Sybedex : MonoBehaviour {

	private GUITexture gui;
	public static bool selected=false;
	
	
	public void Start () {
		gui=GetComponent(typeof(GUITexture)) as GUITexture;
	}
	
	public void Update () {	
	
    // Rewritten every frame: blue 0 when selected, 0.5 when not.
    if(selected==true)
    {
		Color tempcolor = guiTexture.color;
		tempcolor.b = 0;
		guiTexture.color = tempcolor;
    }	
	
     if(selected==false)
    {
        
        
		Color tempcolor = guiTexture.color;
		tempcolor.b = 0.5f;
		guiTexture.color = tempcolor;
    }

	
	if (GameObject.Find("Sybedex").guiTexture.enabled == true) {
		
		
		if (Input.touchCount > 0) {
			for(int i = 0; i < Input.touchCount; i ++) {
				
				Touch touch = Input.GetTouch(i);
				
				// Selecting here clears Offar.selected, so only one of the pair shows as chosen.
				if (touch.phase == TouchPhase.Ended && guiTexture.HitTest( touch.position )) {
				    selected = true;
                    Offar.selected = false;
					
				}
			}
		}

	}
	
  }
}
