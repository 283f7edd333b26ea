/*
 * Replaces this renderer's main texture with the seats resource in Start, but only for tours 12
 * and 13.
 */
using UnityEngine;

[System.Serializable]
public class Stadium1 : MonoBehaviour{
	public virtual void Start ()
	{
		if (Tour.tour == 13) renderer.material.mainTexture = (Texture)Resources.Load("seats"); if (Tour.tour == 12) renderer.material.mainTexture = (Texture)Resources.Load("seats");
	}
	
	public virtual void Main ()
	{
	}
}
