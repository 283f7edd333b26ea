/*
 * On click, adds 30 to Abilitypoint.AP and APmax once, using the APlike preference as the granted
 * marker.
 */
using UnityEngine;

[System.Serializable]
	public class Likelink : MonoBehaviour {

	
		public void OnClick() {
	

         	if (PlayerPrefs.HasKey("APlike")) return;
			
	        PlayerPrefs.SetInt("APlike", 1);
			Abilitypoint.AP=Abilitypoint.AP+30;
			Abilitypoint.APmax=Abilitypoint.APmax+30;
			
	    }
}
