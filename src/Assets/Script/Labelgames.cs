/*
 * Maps the tagged games slider onto six stops by exact equality. Each frame it sets this label to
 * 1–6, and sets the static games count and its slider value, valore, to match. A slider value
 * between stops matches no branch, so the label and the statics keep their last values.
 */
using UnityEngine;

[System.Serializable]
	public class Labelgames : MonoBehaviour {

	/// <summary>
	/// The defaults, 3 and 0.4, match the third stop.
	/// </summary>
	public static int games = 3;
	public static float valore = 0.4f;

	public void  Start (){
	
	}
	
	public void  Update (){

			if (GameObject.FindGameObjectWithTag("slidergames").GetComponent<UISlider>().sliderValue==0)
		{ GetComponent<UILabel>().text="1";

			games = 1;
			valore = 0;
		}
			if (GameObject.FindGameObjectWithTag("slidergames").GetComponent<UISlider>().sliderValue==0.2f)
		{ GetComponent<UILabel>().text="2";
			games = 2;
			valore = 0.2f;
		}
			if (GameObject.FindGameObjectWithTag("slidergames").GetComponent<UISlider>().sliderValue==0.4f)
		{ GetComponent<UILabel>().text="3";
			games = 3;
			valore = 0.4f;
		}
			if (GameObject.FindGameObjectWithTag("slidergames").GetComponent<UISlider>().sliderValue==0.6f)
		{ GetComponent<UILabel>().text="4";
			games = 4;
			valore = 0.6f;
		}
			if (GameObject.FindGameObjectWithTag("slidergames").GetComponent<UISlider>().sliderValue==0.8f)
		{ GetComponent<UILabel>().text="5";
			games = 5;
			valore = 0.8f;
		}
			if (GameObject.FindGameObjectWithTag("slidergames").GetComponent<UISlider>().sliderValue==1)
		{ GetComponent<UILabel>().text="6";

			games = 6;
			valore = 1;
		}
	}
}
