/*
 * Picks a racquet texture from the static selection index in Racquet and puts it on this object's
 * material when the object wakes. The index is read once, so a later change of selection does not
 * retexture this object unless Awake runs again.
 */
using UnityEngine;
public class Racchettascelta : MonoBehaviour {

    // Use this for initialization
    public void Awake()
    {
        // Indexes 1 to 9 each load one named texture from Resources. Any other value matches no
        // branch and leaves the material's current texture in place. The values are exclusive, so
        // at most one branch assigns.
        if (Racquet.racquet == 1) renderer.material.mainTexture = Resources.Load("tennis_racket_yellow") as Texture;	
        if (Racquet.racquet == 2) renderer.material.mainTexture = Resources.Load("tennis_racket_green") as Texture;
        if (Racquet.racquet == 3) renderer.material.mainTexture = Resources.Load("tennis_racket_pink") as Texture;
        if (Racquet.racquet == 4) renderer.material.mainTexture = Resources.Load("tennis_racket_purple") as Texture;
        if (Racquet.racquet == 5) renderer.material.mainTexture = Resources.Load("tennis_racket_red") as Texture;
        if (Racquet.racquet == 6) renderer.material.mainTexture = Resources.Load("tennis_racket_ocean") as Texture;
        if (Racquet.racquet == 7) renderer.material.mainTexture = Resources.Load("tennis_racket_blue") as Texture;
        if (Racquet.racquet == 8) renderer.material.mainTexture = Resources.Load("tennis_racket_white") as Texture;
        if (Racquet.racquet == 9) renderer.material.mainTexture = Resources.Load("tennis_racket_black") as Texture;

    }
	
	/// <summary>
	/// Empty body: calling it has no effect.
	/// </summary>
	public void Main () {

	}

}
