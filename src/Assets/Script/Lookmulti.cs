/*
 * Eases this object toward Ball(Clone) with a full 3D LookRotation, searching for the ball each
 * frame until it is found. Until then the target rotation is the current one, so the Slerp changes
 * nothing. Physics rotation is frozen at start.
 */
using UnityEngine;

[System.Serializable]
	public class Lookmulti : MonoBehaviour {

	public static float damping = 1.5f;
	
	public bool  smooth= true;
	public GameObject ball;
	
	public void  LateUpdate (){
		Quaternion rotation = transform.rotation;
		if (smooth)
		{
			if (ball==null) ball=GameObject.Find("Ball(Clone)");
			if (ball!=null) rotation = Quaternion.LookRotation(ball.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping); }
	}
		
	public void  Start (){
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
