/*
 * A click sets the APstore flag only if it is absent. The next Update adds 100 to Abilitypoint.AP
 * and APmax and then deletes the flag. Purchase holds Continue.wait at 1 for three seconds unless
 * Canbuy is 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
	public class Likebuy : MonoBehaviour {
	
	
	
	public void  Update (){
	if ( PlayerPrefs.HasKey("APstore") )
		{ Abilitypoint.AP=Abilitypoint.AP+100;
			Abilitypoint.APmax=Abilitypoint.APmax+100;
			PlayerPrefs.DeleteKey("APstore");
		}
	}
	
		public void OnClick() {
	
            if (PlayerPrefs.HasKey("APstore")) return;

            PlayerPrefs.SetInt("APstore", 1);
	}


public IEnumerator Purchase() {
       
		if (PlayerPrefs.GetInt ("Canbuy") == 1) {
				
		} else { Continue.wait=1; yield return new WaitForSeconds (3);Continue.wait=0;}	
		

}
}
