/*
 * Controls the main menu. Start resets score, bounce counts, hit flags and serve state held in
 * other classes' statics, and Escape quits. A click removes the menu buttons and leaves the menu.
 * If the Tutorial preference exists, it shows the transition and loads the one-player menu after
 * 0.3 seconds. Otherwise it loads the help scene in the background, holds activation while the
 * tagged audio fades, then destroys the audio and activates the scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
	public class Menu1 : MonoBehaviour {
	
		public static bool single = false;

		public AsyncOperation op;

		public bool wait;
		public GameObject EMTransition;
		public bool click;

		
		public void Start (){
				
				Score.onservice=true;	
				Score.punto0="00";
				Score.punto1="00";
				Score.game11=0;
				Score.game21=0;
				Score.game31=0;
				Score.game10=0;
				Score.game20=0;
				Score.game30=0;
				Score.setn0=0;
				Score.setn1=0;
				Score.set01=true;
				Score.set02=false;
				Score.set03=false;
				Score.tiebreak=false;
				Dentro0.rimbalzo = 0;
				Dentro1.rimbalzo = 0;
				DentroS.rimbalzo = 0;
				Interact.colpita0=false;
				Interact.colpita1=false;
				Servizio.serve=true;
				Servizio0.serve=true;
				DentroS.entrata=false;

		}

		public void  Update (){
			if (Input.GetKeyDown(KeyCode.Escape)) { Application.Quit(); }
		}
	
		 public IEnumerator  OnClick (){
			 // click is never reset, so later clicks during the transition do nothing.
			 if (!click)
			 {
				 click=true;
				Destroy(GameObject.FindGameObjectWithTag("buttontutorial"));
				Destroy(GameObject.FindGameObjectWithTag("buttonexhibition"));
				Destroy(GameObject.FindGameObjectWithTag("buttonoptions"));
				Destroy(GameObject.FindGameObjectWithTag("buttonfb"));
				Destroy(GameObject.FindGameObjectWithTag("buttontw"));
				Destroy(GameObject.FindGameObjectWithTag("buttoninfo"));
			if (PlayerPrefs.HasKey("Tutorial") )
						{
							Exhibition.exhibition = false;
		                    single=true;  
							EMTransition.gameObject.SetActive(true);
							yield return new WaitForSeconds(0.3f);
		                    Application.LoadLevel("Tennis Menu 1 Player");
						

						} else { 

				            op = Application.LoadLevelAsync("Tennis Help");
				            // prevent the loaded scene from activating
				            op.allowSceneActivation = false;       
				// Lerp at 1.5 × deltaTime removes a fixed fraction each frame, so the volume only
				// approaches zero; the 0.1 threshold ends the loop.
				while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
				
						GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp (GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
				        yield return null;  
				
					}

				Destroy(GameObject.FindGameObjectWithTag("audio"));
				op.allowSceneActivation = true;
	       
				
	}

			 }
	}
}
