/*
 * Starting a new tour wipes all saved preferences, resets ability points to 30, and sets each
 * listed stat to zero.
 */
using UnityEngine;

[System.Serializable]
	public class Newtour : MonoBehaviour {
	
		public void OnClick() {
			PlayerPrefs.DeleteAll();
			Abilitypoint.AP=30;
			Abilitypoint.APmax=30;
			
			Abilitypoint.Accuracy=0;
			Abilitypoint.Strength=0;
			Abilitypoint.Speed=0;
			Abilitypoint.Racpow=0;
			Abilitypoint.Racacc=0;

	    }
}
