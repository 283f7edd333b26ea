/*
 * Each LateUpdate eases this object toward the object named Ball, found at start. The direction's
 * height is zeroed, so the object only turns around the vertical axis.
 */
using UnityEngine;

[System.Serializable]
	public class Look1 : MonoBehaviour {

	public static int damping = 5;
	public GameObject target;

	public void  Start (){
		target = GameObject.Find("Ball");

	}
	
		public void  LateUpdate (){

		Vector3 direction = target.transform.position - transform.position;
		direction.y=0;
		Quaternion rotation = Quaternion.LookRotation(direction);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
	}
}
