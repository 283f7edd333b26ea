/*
 * On click, adds 30 to Abilitypoint.AP and APmax once, using the APtweet preference as the granted
 * marker.
 */
using UnityEngine;

[System.Serializable]
	public class Liketweet : MonoBehaviour {



		public void OnClick() {
	
          	if (PlayerPrefs.HasKey("APtweet")) return;
			
	        PlayerPrefs.SetInt("APtweet", 1);
			Abilitypoint.AP=Abilitypoint.AP+30;
			Abilitypoint.APmax=Abilitypoint.APmax+30;
			
	    }
}
