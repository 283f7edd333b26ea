/*
 * When a player disconnects, drops that player's buffered RPCs and destroys their networked
 * objects; the other methods are empty.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class AvatarControl : MonoBehaviour {
 
    public void OnLoaded() {
   
    }
   
	public void Update () {
    
    }

    void OnPlayerDisconnected(NetworkPlayer player) {

        Network.RemoveRPCs(player, 0);
        Network.DestroyPlayerObjects(player);    
    }
}
