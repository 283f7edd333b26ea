/*
 * Handles two networked events. When a peer leaves, it tears down the match and returns to the
 * menu. When the ball clone hits this object in a multiplayer serve scene, the client turns off
 * Player0m's collider and the server turns off Player1m's.
 */
using UnityEngine;

[System.Serializable]
public class Collide : MonoBehaviour {

	//quando un peer si disconnette	
void OnPlayerDisconnected(NetworkPlayer player){
// Disconnects with a 500 ms timeout before destroying the networked players and ball, then removes
// the Connect object and loads the menu.
Network.Disconnect ( 500  );
Network.Destroy(GameObject.FindWithTag("Player1m(Clone)")); 
Network.Destroy(GameObject.FindWithTag("Player0m(Clone)")); 
Network.Destroy(GameObject.FindWithTag("Ball(Clone)")); 
Destroy(GameObject.Find("Connect"));
Application.LoadLevel("Tennis Menu");
}


void OnCollisionEnter(Collision collision) {
if (collision.transform.tag == "Ball(Clone)"){
if(Application.loadedLevelName == "Tennis Multi Serve1p"){
if(Network.isClient){
GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
}
if(Network.isServer){
GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
}}
if(Application.loadedLevelName == "Tennis Multi Serve1ps"){
if(Network.isClient){
GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
}
if(Network.isServer){
GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
}}
if(Application.loadedLevelName == "Tennis Multi Serve0p"){
if(Network.isClient){
GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
}
if(Network.isServer){
GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
}}
if(Application.loadedLevelName == "Tennis Multi Serve0ps"){
if(Network.isClient){
GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
}
if(Network.isServer){
GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
}
}}
}


}
