/*
 * Back button. A mouse release over its texture resets the static match state in Score, Dentro0
 * and Dentro1, restores normal time and ends exhibition mode. It then starts Exit, which notifies
 * the HUD, shows the transition and loads the Tennis Menu after 0.75 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Back : MonoBehaviour {

    private GUITexture gui;
    public HUDManager HUDMGR = null;
    public GameObject EMTransition;

	
    void Start()
    {
        HUDMGR = (HUDManager)GameObject.Find("ScorePanel").GetComponent(typeof(HUDManager));
        gui = (GUITexture)GetComponent(typeof(GUITexture));
	}


	void Update () {
	  if (Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
	  {
		// Restoring timeScale comes first: WaitForSeconds in Exit uses scaled time and would never
		// finish while the scale is 0.
		Time.timeScale = 1;
      Dentro0.counter0 = 0;
      Dentro1.counter1 = 0; 
      Score.onservice = true; 
      Score.punto0 = "00";
      Score.punto1 = "00";
      Score.game11 = 0;
      Score.game21 = 0;
      Score.game31 = 0;
      Score.game10 = 0;
      Score.game20 = 0;
      Score.game30 = 0; 
      Score.setn0 = 0;
      Score.setn1 = 0;
      Score.set01 = true;
      Score.set02 = false;
      Score.set03 = false;
		Score.tiebreak = false; 
      Exhibition.exhibition = false;
      StartCoroutine(Exit());
    
}
    }



public IEnumerator Exit() {  
    HUDMGR.ClickedBack();
    EMTransition.gameObject.SetActive(true);
    yield return new WaitForSeconds(0.75f);
    Application.LoadLevel("Tennis Menu");
 
}
}
