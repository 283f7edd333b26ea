/*
 * Mirrors B1 as the other half of an exclusive pair. selected starts false, the texture's blue
 * channel shows the state every frame, and a finished touch on the enabled "B3" texture selects it
 * and clears B1.selected.
 */
using UnityEngine;

[System.Serializable]
public class B3 : MonoBehaviour {

    private GUITexture gui;
    [System.NonSerialized]
    public static bool selected = false;
 
	void Start () {
    gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	void Update () {
        

         if (selected)
        {
          var tempcolor = GetComponent<GUITexture>().color;
          tempcolor.b = 0;
          GetComponent<GUITexture>().color = tempcolor;
        
		}
        
        if (selected == false)
        { 
          var tempcolor = GetComponent<GUITexture>().color;
          tempcolor.b = 0.5f;
          GetComponent<GUITexture>().color = tempcolor;
          }
       
      // The check uses the object named "B3", so touches are ignored while that texture is
      // disabled.
      if (GameObject.Find("B3").guiTexture.enabled) {
       
       foreach (var t in Input.touches)
      {
  
      if (t.phase == TouchPhase.Ended)
       {
         if (GetComponent<GUITexture>().HitTest(t.position)) 
        {
          selected = true;
          B1.selected = false;
        }
       }
      }
}      
}
}
