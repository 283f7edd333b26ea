/*
 * A ball hit plays a sound, sets Collidehelp.birillo1 and destroys this object 1.2 seconds later.
 * A Player1 hit shows GREAT on the HUD, waits 2 seconds, shows the transition and loads Tennis
 * Help 3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Birillo1 : MonoBehaviour {
  public GameObject EMTransition;

  IEnumerator  OnCollisionEnter(Collision collision)
  {
  if (collision.transform.tag == "Ball") 
   {
   Collidehelp.birillo1 = true;
   GetComponent<AudioSource>().Play();
   yield return new WaitForSeconds(1.2f);
   Destroy(gameObject);
   }
   
  if (collision.transform.tag == "Player1") 
  {
   HUDManager HUDMGR = null;
   HUDMGR = (HUDManager)GameObject.Find("ScorePanel").GetComponent(typeof(HUDManager));
   HUDMGR.ShowGREAT();
      yield return new WaitForSeconds(2);
      
      EMTransition.gameObject.SetActive(true);
      yield return new WaitForSeconds(0.3f);
   Application.LoadLevel("Tennis Help 3");
   }
  }
	
}
