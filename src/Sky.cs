/*
 * Destroys its own object on Awake when Tour.tour is 12 or 13.
 */
using UnityEngine;

[System.Serializable]
public class Sky : MonoBehaviour
{
	public void Awake()
	{
		if(Tour.tour == 13)
		Destroy (gameObject);
		if(Tour.tour == 12)
		Destroy (gameObject);
	}
	
	
}
