/*
 * Fades the Tour, Exhibition, Game and Arrow1pl menu textures. Update runs select every frame. A
 * touch ending on this texture, while Tour is enabled and at least half opaque, sets fadingin.
 * select then lowers all four alphas until Tour reaches 0 and hides them. The static fadingout
 * flag re-enables three of them and raises alpha back to 0.5.
 */
using UnityEngine;

[System.Serializable]
public class Playtour : MonoBehaviour {
	
	private GUITexture gui;
	public static bool fadingin = false;
    public static bool fadingout = false;


  public void Start ()
  {
	  gui=GetComponent(typeof(GUITexture)) as GUITexture;
  }
  
  public void Update ()
  { 
	  select();
	  // The alpha gate ignores taps while the menu is mid-fade or hidden.
	  if(GameObject.Find("Tour").guiTexture.color.a>=0.5f)
	  {
    if(GameObject.Find("Tour").guiTexture.enabled==true)
    {
	
	 
            if (Input.touchCount > 0) {
                    for(int i = 0; i < Input.touchCount; i ++) {
                        
                        Touch touch = Input.GetTouch(i);
                        
                        // The flag just starts the fade. The alpha changes happen in select on
                        // later frames.
                        if (touch.phase == TouchPhase.Ended && guiTexture.HitTest( touch.position ))
					       fadingin=true;
                    }
            }

    }
  }
  }
  
 public void select()
 {
  if(fadingin==true)
  {
		Color tempcolor = guiTexture.color;
		tempcolor.b = 0;
		guiTexture.color = tempcolor;
		
		 // Alpha drops by deltaTime/2, so 0.5 per second. From the 0.5 threshold, Tour reaches 0
		 // after about one second.
		 float alpha=GameObject.Find("Tour").guiTexture.color.a-(Time.deltaTime/2);
		 tempcolor = GameObject.Find("Tour").guiTexture.color;
		tempcolor.a = alpha;
		GameObject.Find("Tour").guiTexture.color = tempcolor;
		
		 alpha=GameObject.Find("Exhibition").guiTexture.color.a-(Time.deltaTime/2);
		 tempcolor = GameObject.Find("Exhibition").guiTexture.color;
		tempcolor.a = alpha;
		GameObject.Find("Exhibition").guiTexture.color = tempcolor;
		
		 alpha=GameObject.Find("Game").guiTexture.color.a-(Time.deltaTime/2);
		 tempcolor = GameObject.Find("Game").guiTexture.color;
		tempcolor.a = alpha;
		GameObject.Find("Game").guiTexture.color = tempcolor;
		
		 alpha=GameObject.Find("Arrow1pl").guiTexture.color.a-(Time.deltaTime/2);
		 tempcolor = GameObject.Find("Arrow1pl").guiTexture.color;
		tempcolor.a = alpha;
		GameObject.Find("Arrow1pl").guiTexture.color = tempcolor;
		
	// Completion is judged on Tour alone. All four textures are disabled and the fade flag
	// cleared.
	if(GameObject.Find("Tour").guiTexture.color.a<=0)
	{
		
		GameObject.Find("Tour").guiTexture.enabled=false;
		GameObject.Find("Exhibition").guiTexture.enabled=false;
		GameObject.Find("Game").guiTexture.enabled=false;
		GameObject.Find("Arrow1pl").guiTexture.enabled=false;
		fadingin=false;
	}
  }
  
   
  // The blue channel goes back to 0.5, the unselected tint.
  if(fadingout==true)
  {
		Color tempcolor = guiTexture.color;
		tempcolor.b = 0.5f;
		guiTexture.color = tempcolor;
		
		// Arrow1pl is not re-enabled or faded back here.
		GameObject.Find("Tour").guiTexture.enabled=true;
		GameObject.Find("Exhibition").guiTexture.enabled=true;
		GameObject.Find("Game").guiTexture.enabled=true;
		
		 float alpha=GameObject.Find("Tour").guiTexture.color.a+(Time.deltaTime/2);
		 tempcolor = GameObject.Find("Tour").guiTexture.color;
		tempcolor.a = alpha;
		GameObject.Find("Tour").guiTexture.color = tempcolor;
		
		 alpha=GameObject.Find("Exhibition").guiTexture.color.a+(Time.deltaTime/2);
		 tempcolor = GameObject.Find("Exhibition").guiTexture.color;
		tempcolor.a = alpha;
		GameObject.Find("Exhibition").guiTexture.color = tempcolor;
		
		 alpha=GameObject.Find("Game").guiTexture.color.a+(Time.deltaTime/2);
		 tempcolor = GameObject.Find("Game").guiTexture.color;
		tempcolor.a = alpha;
		GameObject.Find("Game").guiTexture.color = tempcolor;
		
	// Stops once Tour is at least 0.5 opaque, which is the level that re-enables taps in Update.
	if(GameObject.Find("Tour").guiTexture.color.a>=0.5f)
	{
		fadingout=false;
	}
  }
}
  
}
