/*
 * A click starts Purchase unless a buytour key is saved. Purchase sets Continue.wait to 1 for
 * three seconds when Canbuy is not 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buytour : MonoBehaviour {

 void OnClick() {
      if (PlayerPrefs.HasKey("buytour")) {
          return;
		}
        StartCoroutine(Purchase());

   }
   public IEnumerator Purchase() {
   if (PlayerPrefs.GetInt("Canbuy")==1)
      {
      }
       else
        {
         Continue.wait = 1;
         yield return new WaitForSeconds(3); 
         Continue.wait = 0;
         }
   }
}
