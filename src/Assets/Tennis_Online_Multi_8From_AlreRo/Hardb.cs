/*
 * On a click, makes hardb the only surface flag set and sets court and material to 2.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
public class Hardb : MonoBehaviour {

		public static bool hardb;

	public IEnumerator OnClick() {
		hardb = true; Clay.clay = false; Grass.grass = false; Hardg.hardg = false;
		Texturedm.court = 2; Materiale.material = 2;
        yield return new WaitForSeconds(0.5f);
		
}
	}
