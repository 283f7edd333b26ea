/*
 * On a click, makes grass the only surface flag set and sets court and material to 1.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
public class Grass : MonoBehaviour {

		public static bool grass;

	public IEnumerator OnClick() {
		grass = true; Clay.clay = false; Hardb.hardb = false; Hardg.hardg = false;
		Texturedm.court = 1; Materiale.material = 1;
        yield return new WaitForSeconds(0.5f);
		
}
	}
