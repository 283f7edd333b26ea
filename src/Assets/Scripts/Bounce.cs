/*
 * Plays this object's audio source on every collision, whatever it hits.
 */
using UnityEngine;

[System.Serializable]
public class Bounce : MonoBehaviour {

 void  OnCollisionEnter(Collision collision)
       {
         GetComponent<AudioSource>().Play();
       }
}
