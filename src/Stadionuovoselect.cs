/*
 * Destroys this object in Awake for tours 1, 5 to 8 and 11 to 13. It survives for 2, 3, 4, 9, 10,
 * or a value outside 1 to 13. Within 1 to 13 its tours are the exact complement of
 * Stadiovecchioselect's.
 */
using UnityEngine;

[System.Serializable]
public class Stadionuovoselect : MonoBehaviour{
	public virtual void Awake ()
	{
		if (Tour.tour == 1) Object.Destroy(this.gameObject); if (Tour.tour == 5) Object.Destroy(this.gameObject); if (Tour.tour == 6) Object.Destroy(this.gameObject); if (Tour.tour == 7) Object.Destroy(this.gameObject); if (Tour.tour == 8) Object.Destroy(this.gameObject); if (Tour.tour == 11) Object.Destroy(this.gameObject); if (Tour.tour == 12) Object.Destroy(this.gameObject); if (Tour.tour == 13) Object.Destroy(this.gameObject);
	}
	
	public virtual void Main ()
	{
	}
}
