/*
 * Watches touches on this GUITexture. Once the "Arrow" texture is enabled and at least half
 * opaque, a finished touch on it stops the "Single" audio, plays the main camera's audio, ends
 * exhibition mode and raises the shared fadingin flag.
 */
using UnityEngine;

[System.Serializable]
public class Arrow : MonoBehaviour {

  private GUITexture gui;
  [System.NonSerialized]
  public static  bool fadingin = false;
  [System.NonSerialized]
  public static  bool fadingout = false;

	void Start () {
      gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
  void Update() {
if (!(GameObject.Find("Arrow").guiTexture.color.a<0.5f))
{if (GameObject.Find("Arrow").guiTexture.enabled) {
foreach (var t0 in Input.touches)
{
  if (t0.phase == TouchPhase.Ended)
    {
      if (GetComponent<GUITexture>().HitTest(t0.position)) 
      {
       GameObject.Find("Single").GetComponent<AudioSource>().Stop();
       GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
       Exhibition.exhibition = false;
         fadingin = true;
      }
    }}
}
}
}
}
