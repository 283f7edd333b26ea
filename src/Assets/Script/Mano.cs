/*
 * At start, finds ScorePanel's HUDManager, initialises it if one is present, and sets
 * Joystick1.MenuON. The audiostop coroutine lerps audio1 toward zero each frame until the volume
 * is at most 0.1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
	public class Mano : MonoBehaviour {

	public AudioSource audio1;
	public HUDManager HUDMGR;

	public void  Start (){
	
			        
        		HUDMGR = (HUDManager)GameObject.Find("ScorePanel").GetComponent(typeof(HUDManager));
        if(HUDMGR)HUDMGR.InitialHUD();

		Joystick1.MenuON=true;
 	}

public IEnumerator audiostop() {



	while (audio1.volume  > 0.1f) {
				
		audio1.volume  = Mathf.Lerp (audio1.volume , 0, 1.5f * Time.deltaTime);
		yield return null;		
	}	
	

	
		
}

}
