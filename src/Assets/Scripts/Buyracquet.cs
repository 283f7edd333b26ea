/*
 * Eight identical purchase coroutines. When the saved Canbuy value is 1 they do nothing; otherwise
 * they set Continue.wait to 1 for three seconds and then back to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buyracquet : MonoBehaviour {
  
   /// <summary>
   /// Must be started with StartCoroutine; calling it directly only builds the iterator and runs
   /// none of its body.
   /// </summary>
   public IEnumerator Purchase1() {
   // GetInt returns 0 for a missing key, so with no Canbuy saved the else branch runs.
   if (PlayerPrefs.GetInt("Canbuy")==1)
      {
      }
       else
        {
         // If a second call starts during the wait, the first one to finish sets wait back to 0
         // while the other is still waiting.
         Continue.wait = 1;
         yield return new WaitForSeconds(3); 
         Continue.wait = 0;
         }
   }
   
   /// <summary>
   /// Purchase2 through Purchase8 repeat Purchase1's logic exactly.
   /// </summary>
   public IEnumerator Purchase2() {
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

   public IEnumerator Purchase3() {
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

   public IEnumerator Purchase4() {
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

   public IEnumerator Purchase5() {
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
   
   public IEnumerator Purchase6() {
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
   
   public IEnumerator Purchase7() {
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
   
   public IEnumerator Purchase8() {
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
