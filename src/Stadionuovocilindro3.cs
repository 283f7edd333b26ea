/*
 * Destroys this object in Awake when Tour.tour is 2, 3 or 9, and keeps it for any other tour.
 */
using UnityEngine;

[System.Serializable]
public class Stadionuovocilindro3 : MonoBehaviour{
	public virtual void Awake ()
	{
		if (Tour.tour == 2) Object.Destroy(this.gameObject); if (Tour.tour == 3) Object.Destroy(this.gameObject); if (Tour.tour == 9) Object.Destroy(this.gameObject);
	}
	
	public virtual void Main ()
	{
	}
}
