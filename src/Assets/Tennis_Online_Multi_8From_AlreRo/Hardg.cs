/*
 * On a click, makes hardg the only surface flag set and sets court and material to 3.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
public class Hardg : MonoBehaviour {

		public static bool hardg;

	public IEnumerator OnClick() {
		hardg = true; Clay.clay = false; Grass.grass = false; Hardb.hardb = false;
		Texturedm.court = 3; Materiale.material = 3;
        yield return new WaitForSeconds(0.5f);
		
}
	}
