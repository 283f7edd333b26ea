/*
 * Looks up Ball(Clone) every frame until one exists, then eases this object's yaw toward it.
 * Zeroing the direction's y means the object never tilts up or down.
 */
using UnityEngine;

[System.Serializable]
	public class Lookm : MonoBehaviour {

	public static int damping = 5;
	public GameObject ball;

		public void  LateUpdate (){
			if (ball==null) ball=GameObject.Find("Ball(Clone)");
			if (ball!=null)
			{
		Vector3 direction = ball.transform.position - transform.position;
		direction.y=0;
		Quaternion rotation = Quaternion.LookRotation(direction);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
	}
}
