/*
 * Zeroes the assigned ball's velocity when a Ball-tagged collider enters this trigger.
 */
using UnityEngine;

[System.Serializable]
	public class Netcollidertutorial : MonoBehaviour {

	public GameObject ball;

	public void  OnTriggerEnter ( Collider other  ){

			if (other.tag == "Ball") ball.rigidbody.velocity=Vector3.zero;
	}
}
