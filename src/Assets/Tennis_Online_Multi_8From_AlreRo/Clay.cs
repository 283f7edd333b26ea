/*
 * On click, marks clay as the one chosen surface, clears the three other surface flags and sets
 * the shared court and material indices to 4.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
public class Clay : MonoBehaviour {

		public static bool clay;
	           
		
    public GameObject EMTransition;





	public IEnumerator OnClick() {
		clay = true; Grass.grass = false; Hardb.hardb = false; Hardg.hardg = false;
		Texturedm.court = 4; Materiale.material = 4;
		
        yield return new WaitForSeconds(0.5f);
		
}
	}
