/*
 * Picks this renderer's texture from Resources by the current Tour.tour when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class Bordi : MonoBehaviour {

	void Start () {
    // Mapping: tours 1, 10, 11, 12 and 13 use bordi2; tours 2, 4, 5 and 8 use bordi5; tours 3 and
    // 7 use bordi4; tour 6 uses bordi1; tour 9 uses bordi3. Any other tour value keeps the
    // existing texture.
    if (Tour.tour == 1)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi2") as Texture;
    if (Tour.tour == 2)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi5") as Texture;
    if (Tour.tour == 3)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi4") as Texture;
    if (Tour.tour == 4)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi5") as Texture;
    if (Tour.tour == 5)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi5") as Texture;
    if (Tour.tour == 6)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi1") as Texture;
    if (Tour.tour == 7)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi4") as Texture;
    if (Tour.tour == 8)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi5") as Texture;
    if (Tour.tour == 9)  GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi3") as Texture;
    // If a load fails or the asset is not a Texture, the as cast leaves mainTexture null.
    if (Tour.tour == 10) GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi2") as Texture;

    if (Tour.tour == 11) GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi2") as Texture;
    if (Tour.tour == 12) GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi2") as Texture;
    if (Tour.tour == 13) GetComponent<Renderer>().material.mainTexture = Resources.Load("bordi2") as Texture;
	}
}
