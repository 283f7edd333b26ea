/*
 * When the Ball hits this collider, stops the assigned ball and latches playerstop. From then on,
 * every frame disables Player1's CharacterController; nothing after Start clears the flag.
 */
using UnityEngine;

[System.Serializable]
	public class Netcollider : MonoBehaviour {

		public GameObject ball;

		public bool playerstop;

		public void Start (){
			playerstop = false;
		}

		public void  OnCollisionEnter ( Collision collision  ){
		        			
		if(collision.transform.tag == "Ball")
            {
                playerstop = true;
				
				ball.rigidbody.velocity=Vector3.zero;
            }
		}

		public void  Update (){

			if (playerstop) (GameObject.FindWithTag("Player1").GetComponent(typeof(CharacterController)) as CharacterController).enabled=false;
		}
}
