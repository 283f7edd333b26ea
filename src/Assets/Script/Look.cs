/*
 * Each LateUpdate eases this object toward the static target by damping times frame time. Start
 * resets damping to 1.5 and freezes physics rotation, so only this script turns the object.
 */
using UnityEngine;

[System.Serializable]
	public class Look : MonoBehaviour {

	public static float damping = 1.5f;
	
	public bool  smooth= true;
 	public static GameObject target;

	public void  LateUpdate (){
		if (smooth && target!=null)
		{
		Quaternion rotation = Quaternion.LookRotation(target.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping); }
	}
		
	public void  Start (){
		damping = 1.5f;
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
