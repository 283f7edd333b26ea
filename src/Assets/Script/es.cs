/*
 * Each Update loads Tennis Single Serve1p, so this scene just forwards there.
 */
using UnityEngine;

[System.Serializable]
	public class es : MonoBehaviour {

	public void  Start (){


		
	}

		public void  Update (){

	Application.LoadLevel("Tennis Single Serve1p");
		
	}

}
