/*
 * Starts and drives a fade of the tour menu. A finished touch on the enabled, at least half opaque
 * "Arrowtour" texture sets fadingin. From then on, each Update calls select, which dims four
 * textures until "New Game" is fully transparent, then hides them and hands over to
 * Newgame.fadingout.
 */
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

  // Zeroing blue tints this arrow, the same way B1 and B3 mark their selected state.
  var tempcolor = GetComponent<GUITexture>().color;
          tempcolor.b = 0;
          GetComponent<GUITexture>().color = tempcolor;

      // Alpha falls by half of deltaTime each frame, so a texture at alpha 1 takes about two
      // seconds to reach 0.
      var newGameAlpha = GameObject.Find("New Game").guiTexture.color.a-Time.deltaTime/2;
           var newGameColor = GameObject.Find("New Game").guiTexture.color;
          newGameColor.a = newGameAlpha;
          GameObject.Find("New Game").guiTexture.color = newGameColor;

      var continueAlpha = GameObject.Find("Continue").guiTexture.color.a-Time.deltaTime/2;
           var continueColor = GameObject.Find("Continue").guiTexture.color;
          continueColor.a = continueAlpha;
          GameObject.Find("Continue").guiTexture.color = continueColor;

      var game1Alpha = GameObject.Find("Game1").guiTexture.color.a-Time.deltaTime/2;
           var game1Color = GameObject.Find("Game1").guiTexture.color;
          game1Color.a = game1Alpha;
          GameObject.Find("Game1").guiTexture.color = game1Color;

      var arrowtourAlpha = GameObject.Find("Arrowtour").guiTexture.color.a-Time.deltaTime/2;
           var arrowtourColor = GameObject.Find("Arrowtour").guiTexture.color;
          arrowtourColor.a = arrowtourAlpha;
          GameObject.Find("Arrowtour").guiTexture.color = arrowtourColor;

             // Only New Game's alpha is tested. Once it reaches 0, all four textures are disabled
             // and fadingin is cleared so the fade stops repeating.
             if (GameObject.Find("New Game").guiTexture.color.a<=0)
              {GameObject.Find("New Game").guiTexture.enabled = false;
               GameObject.Find("Continue").guiTexture.enabled = false;
               GameObject.Find("Game1").guiTexture.enabled = false;
               GameObject.Find("Arrowtour").guiTexture.enabled = false;
              fadingin = false;
              Newgame.fadingout = true;}
	}	}    
}
