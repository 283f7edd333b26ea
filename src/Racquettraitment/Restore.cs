/*
 * Both methods are empty, so clicking this object does nothing.
 */
using UnityEngine;

public class Restore : MonoBehaviour {

	public void OnClick () {

	}

	public void Main () {

	}

}
