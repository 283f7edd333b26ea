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
			bool a;
			a=true;

			if (playerstop==a) (GameObject.FindWithTag("Player1").GetComponent(typeof(CharacterController)) as CharacterController).enabled=false;
		}
}
