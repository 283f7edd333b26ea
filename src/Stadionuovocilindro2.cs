using UnityEngine;

[System.Serializable]
public class Stadionuovocilindro2 : MonoBehaviour{
	public virtual void Awake ()
	{
		// Destroys this object in Awake when Tour.tour is 2, 4, 9 or 10, and keeps it for any
		// other tour.
		if (Tour.tour == 2) Object.Destroy(this.gameObject); if (Tour.tour == 4) Object.Destroy(this.gameObject); if (Tour.tour == 9) Object.Destroy(this.gameObject); if (Tour.tour == 10) Object.Destroy(this.gameObject);
	}
	
	public virtual void Main ()
	{
	}
}
