/*
 * Switches the static set count between 1 and 3 on click and restores it from the Set preference
 * at start. Each frame it shows the count on the tagged label and saves it back.
 */
using UnityEngine;

[System.Serializable]
	public class Labelsets : MonoBehaviour {

	public static int sets = 1;
	
	public void  OnClick (){
	
				sets = sets+2;
				// From 3, adding 2 gives 5, which wraps back to 1.
				if( sets==5 ) sets=1;
	}

	public void  Start (){
		if (PlayerPrefs.HasKey ("Set"))
						sets = PlayerPrefs.GetInt ("Set");
	}
	
	public void  Update (){
	
			if (sets==1)
		{
				GameObject.FindWithTag("labelsets").GetComponent<UILabel>().text="1";
				sets = 1;
				PlayerPrefs.SetInt("Set", sets);
		}
			if (sets==3)
		{
				GameObject.FindWithTag("labelsets").GetComponent<UILabel>().text="3";
				sets = 3;
				PlayerPrefs.SetInt("Set", sets);
		}
	}
}
