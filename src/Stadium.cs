/*
 * Sets this renderer's main texture in Start to a Resources texture chosen by Tour.tour, for
 * values 1 to 13.
 */
using UnityEngine;

[System.Serializable]
public class Stadium : MonoBehaviour{
	public virtual void Start ()
	{
		// Each check is independent and at most one matches. Tours 1, 9 and 10 share one texture,
		// and so do 2 and 7. Any value outside 1 to 13 leaves the texture unchanged. Reading
		// renderer.material gives this renderer its own material instance.
		if (Tour.tour == 1) renderer.material.mainTexture = (Texture)Resources.Load("australia"); if (Tour.tour == 2) renderer.material.mainTexture = (Texture)Resources.Load("indian wells"); if (Tour.tour == 3) renderer.material.mainTexture = (Texture)Resources.Load("miami"); if (Tour.tour == 4) renderer.material.mainTexture = (Texture)Resources.Load("montecarlo"); if (Tour.tour == 5) renderer.material.mainTexture = (Texture)Resources.Load("madrid"); if (Tour.tour == 6) renderer.material.mainTexture = (Texture)Resources.Load("rome"); if (Tour.tour == 7) renderer.material.mainTexture = (Texture)Resources.Load("indian wells"); if (Tour.tour == 8) renderer.material.mainTexture = (Texture)Resources.Load("london"); if (Tour.tour == 9) renderer.material.mainTexture = (Texture)Resources.Load("australia"); if (Tour.tour == 10) renderer.material.mainTexture = (Texture)Resources.Load("australia"); if (Tour.tour == 11) renderer.material.mainTexture = (Texture)Resources.Load("new york"); if (Tour.tour == 12) renderer.material.mainTexture = (Texture)Resources.Load("paris bercy"); if (Tour.tour == 13) renderer.material.mainTexture = (Texture)Resources.Load("masters");
	}
	
	public virtual void Main ()
	{
	}
}
