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
          var i = 0;
          var w = GetComponent<GUITexture>().color;
          w.b = i;
          GetComponent<GUITexture>().color = w;
        
		}
        
        if (selected == false)
        { 
          var x = 0.5f;
          var y = GetComponent<GUITexture>().color;
          y.b = x;
          GetComponent<GUITexture>().color = y;
          }
       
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
