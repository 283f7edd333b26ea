/*
 * Stops the ball dead when it hits this object, and in the four single-player serve scenes also
 * turns off both players' colliders.
 */
using UnityEngine;

[System.Serializable]
public class Collide1 : MonoBehaviour {
public GameObject player0;
public GameObject player1;
/// <summary>
/// Assigned in the inspector; Start looks up only the two players.
/// </summary>
public GameObject ball;

void Start (){
player0 = GameObject.Find ("Player0");
player1 = GameObject.Find ("Player1");
	}

void OnCollisionEnter(Collision collision) {
if (collision.transform.tag == "Ball"){
ball.rigidbody.velocity = Vector3.zero;
	if(Application.loadedLevelName == "Tennis Single Serve1p"){
	player0.collider.enabled = false;
	player1.collider.enabled = false;
	}
	if(Application.loadedLevelName == "Tennis Single Serve1ps"){
	player0.collider.enabled = false;
	player1.collider.enabled = false;
	}
	if(Application.loadedLevelName == "Tennis Single Serve0p"){
	player0.collider.enabled = false;
	player1.collider.enabled = false;
	}
	if(Application.loadedLevelName == "Tennis Single Serve0ps"){
	player0.collider.enabled = false;
	player1.collider.enabled = false;
	}
	
	  }
   }
}
