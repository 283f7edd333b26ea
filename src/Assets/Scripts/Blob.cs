/*
 * Keeps this object under the ball, found by the Ball tag at Start, by copying the ball's x and z
 * every frame while leaving its own height unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Blob : MonoBehaviour {

	public GameObject ball;
	private Transform myTransform;

	void Start()
	{ myTransform = transform;
	  ball = GameObject.FindWithTag("Ball");
	}

	void Update()
	{
		Vector3 tempPosition = myTransform.position;
		tempPosition.x = ball.transform.position.x;
		myTransform.position = tempPosition;
         
		tempPosition = myTransform.position;
		tempPosition.z = ball.transform.position.z;
		myTransform.position = tempPosition;
	}
}
