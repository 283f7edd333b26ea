/*
 * A ball hit plays this object's sound, sets Collidehelp.birillo3 and destroys the object one
 * second later.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Birillo3 : MonoBehaviour {
  IEnumerator  OnCollisionEnter(Collision collision)
  {
  if (collision.transform.tag == "Ball") 
   {
   GetComponent<AudioSource>().Play();
   Collidehelp.birillo3 = true;
   yield return new WaitForSeconds(1);
   Destroy(gameObject);
   }
  }
}
