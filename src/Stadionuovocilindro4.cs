/*
 * Destroys this object in Awake when Tour.tour is 2, 3, 4 or 10, and keeps it for any other tour.
 */
using UnityEngine;

[System.Serializable]
public class Stadionuovocilindro4 : MonoBehaviour{
	public virtual void Awake ()
	{
		if (Tour.tour == 2) Object.Destroy(this.gameObject); if (Tour.tour == 3) Object.Destroy(this.gameObject); if (Tour.tour == 4) Object.Destroy(this.gameObject); if (Tour.tour == 10) Object.Destroy(this.gameObject);
	}
	
	public virtual void Main ()
	{
	}
}
