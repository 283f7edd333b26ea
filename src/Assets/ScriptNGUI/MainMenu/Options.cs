/*
 * On click, activates the transition object, waits 0.3 seconds of scaled game time, then loads the
 * options scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Options : MonoBehaviour {
  public GameObject EMTransition;

  public IEnumerator OnClick ()
  {
  	EMTransition.gameObject.SetActive(true);
  	yield return new WaitForSeconds(0.3f);
    Application.LoadLevel("Tennis Menu Options");
  }
}
