using UnityEngine;

[System.Serializable]
public class Arrowtour : MonoBehaviour {

  private GUITexture gui;
  [System.NonSerialized]
  public static  bool fadingin = false;

	void Start () {
      gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
  void Update() {
select();
if (!(GameObject.Find("Arrowtour").guiTexture.color.a<0.5f))
{if (GameObject.Find("Arrowtour").guiTexture.enabled) {
foreach (var t0 in Input.touches)
{
  if (t0.phase == TouchPhase.Ended)
    {
      if (GetComponent<GUITexture>().HitTest(t0.position)) 
      {
         fadingin = true;
      }
    }
}
}
}
}

	public void select () {

      if (fadingin==true) {

  var b = GetComponent<GUITexture>().color;
          b.b = 0;
          GetComponent<GUITexture>().color = b;

      var c = GameObject.Find("New Game").guiTexture.color.a-Time.deltaTime/2;
           var d = GameObject.Find("New Game").guiTexture.color;
          d.a = c;
          GameObject.Find("New Game").guiTexture.color = d;

      var e = GameObject.Find("Continue").guiTexture.color.a-Time.deltaTime/2;
           var f = GameObject.Find("Continue").guiTexture.color;
          f.a = e;
          GameObject.Find("Continue").guiTexture.color = f;

      var n = GameObject.Find("Game1").guiTexture.color.a-Time.deltaTime/2;
           var m = GameObject.Find("Game1").guiTexture.color;
          m.a = n;
          GameObject.Find("Game1").guiTexture.color = m;

      var l = GameObject.Find("Arrowtour").guiTexture.color.a-Time.deltaTime/2;
           var i = GameObject.Find("Arrowtour").guiTexture.color;
          i.a = l;
          GameObject.Find("Arrowtour").guiTexture.color = i;

             if (GameObject.Find("New Game").guiTexture.color.a<=0)
              {GameObject.Find("New Game").guiTexture.enabled = false;
               GameObject.Find("Continue").guiTexture.enabled = false;
               GameObject.Find("Game1").guiTexture.enabled = false;
               GameObject.Find("Arrowtour").guiTexture.enabled = false;
              fadingin = false;
              Newgame.fadingout = true;}
	}	}    
}
