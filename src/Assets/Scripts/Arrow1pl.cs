/*
 * On click, ends exhibition mode, shows the transition object and loads the Tennis Menu scene
 * after 0.75 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrow1pl : MonoBehaviour {
  public GameObject EMTransition;

	IEnumerator OnClick() {
      Exhibition.exhibition = false;
      EMTransition.gameObject.SetActive(true);
      yield return new WaitForSeconds(0.75f);
      Application.LoadLevel("Tennis Menu");
				}
    
}
