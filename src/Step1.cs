/*
 * One page in a chain of step pages, each shown as a GUI texture and driven by two static flags. A
 * finished tap on this page sets fadingin, which fades the page out, disables it, and sets
 * Step2.fadingout. Setting Step2.fadingout fades the next page in. The fadingout flag of this page
 * fades it back in.
 */
using UnityEngine;

[System.Serializable]
public class Step1 : MonoBehaviour{
	private GUITexture gui;
	static public bool fadingin;
	static public bool fadingout;
	public virtual void Start ()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	public virtual void Update ()
	{
		select();
		// Taps count only when the page is enabled and at least half opaque, so a page that is
		// still fading in ignores touches.
		if (GameObject.Find ("Step1").guiTexture.color.a >= 0.5f && GameObject.Find ("Step1").guiTexture.enabled && Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (((touch.phase == TouchPhase.Ended)) && guiTexture.HitTest(touch.position)) fadingin = true;
			}
		}
	}
	
	public virtual void select ()
	{
		if (fadingin) {
			Color temp = guiTexture.color;
			temp.b = 0;
			guiTexture.color = temp;
			// Alpha drops by deltaTime/2 each frame, so going from 0.5 to 0 takes about one
			// second.
			float newalpha = GameObject.Find ("Step1").guiTexture.color.a - Time.deltaTime / 2;
			Color temp2 = GameObject.Find ("Step1").guiTexture.color;
			temp2.a = newalpha;
			GameObject.Find ("Step1").guiTexture.color = temp2;
			if (GameObject.Find ("Step1").guiTexture.color.a <= 0) {
				GameObject.Find ("Step1").guiTexture.enabled = false;
				Step2.fadingout = true;
				fadingin = false;
			}
		}
		if (fadingout) {
			Color temp = guiTexture.color;
			temp.b = 0.5f;
			guiTexture.color = temp;
			GameObject.Find ("Step1").guiTexture.enabled = true;
			float newalpha = GameObject.Find ("Step1").guiTexture.color.a + Time.deltaTime / 2;
			Color temp2 = GameObject.Find ("Step1").guiTexture.color;
			temp2.a = newalpha;
			GameObject.Find ("Step1").guiTexture.color = temp2;
			if (GameObject.Find ("Step1").guiTexture.color.a >= 0.5f)
				fadingout = false;
		}
	}
	
	public virtual void Main ()
	{
	}
}
