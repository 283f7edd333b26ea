/*
 * Each mouse release over this GUI texture flips the shared Sybedex.selected flag. Start only logs
 * the object's name.
 */
using UnityEngine;

[System.Serializable]
public class Swipeicon : MonoBehaviour{
	private GUITexture gui;
	public virtual void Start ()
	{
		Debug.Log(this.gameObject.name);
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	public virtual void Update ()
	{
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) if (Sybedex.selected) Sybedex.selected = false; else Sybedex.selected = true;
	}
	
	public virtual void Main ()
	{
	}
}
