/*
 * Replaces this renderer's main texture with the rails resource in Start, but only for tours 12
 * and 13.
 */
using UnityEngine;

[System.Serializable]
public class Stadium2 : MonoBehaviour{
	public virtual void Start ()
	{
		if (Tour.tour == 13) renderer.material.mainTexture = (Texture)Resources.Load("rails"); if (Tour.tour == 12) renderer.material.mainTexture = (Texture)Resources.Load("rails");
	}
	
	public virtual void Main ()
	{
	}
}
