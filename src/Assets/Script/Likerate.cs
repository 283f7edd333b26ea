/*
 * On click, adds 30 to Abilitypoint.AP and APmax once, using the APrate preference as the granted
 * marker.
 */
using UnityEngine;

[System.Serializable]
	public class Likerate : MonoBehaviour {



		public void OnClick() {
	

         	 if (PlayerPrefs.HasKey("APrate")) return;
			
	        PlayerPrefs.SetInt("APrate", 1);
			Abilitypoint.AP=Abilitypoint.AP+30;
			Abilitypoint.APmax=Abilitypoint.APmax+30;
			
	    }
}
