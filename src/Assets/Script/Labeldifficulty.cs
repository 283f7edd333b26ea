/*
 * Cycles a shared difficulty through 0, 1 and 2 on each click, starting from the saved pref. Every
 * frame it writes Easy, Medium or Hard to the label tagged labeldifficulty and saves the value
 * back.
 */
using UnityEngine;

[System.Serializable]
	public class Labeldifficulty : MonoBehaviour {

	public static int difficulty = 0;
	
	public void  OnClick (){
	
				// Wraps around: 2 plus 1 gives 3, which falls back to 0.
				difficulty = difficulty+1;
				if( difficulty==3 ) difficulty=0;
	}

	public void  Start (){
		if (PlayerPrefs.HasKey ("Difficulty"))
						difficulty = PlayerPrefs.GetInt ("Difficulty");
	}
	
	public void  Update (){
	
			if (difficulty==0)
				GameObject.FindWithTag("labeldifficulty").GetComponent<UILabel>().text="Easy";
			if (difficulty==1)
				GameObject.FindWithTag("labeldifficulty").GetComponent<UILabel>().text="Medium";
			if (difficulty==2)
				GameObject.FindWithTag("labeldifficulty").GetComponent<UILabel>().text="Hard";
			PlayerPrefs.SetInt("Difficulty", difficulty);
	}
}
