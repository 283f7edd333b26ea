using UnityEngine;
using System.Collections;

	[System.Serializable]
public class Clay : MonoBehaviour {

		public static bool clay;
	           
		
    public GameObject EMTransition;





	public IEnumerator OnClick() {
		
        yield return new WaitForSeconds(0.5f);
		
}
	}
