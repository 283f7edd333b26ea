/*
 * Multiplayer camera toggle: a touch ending on this texture flips the static cameraview flag and
 * reapplies the view. The server drives the "1" tagged player, camera and models, and the client
 * drives the "0" set. Start applies the current flag once.
 */
using UnityEngine;

[System.Serializable]
public class Pausem : MonoBehaviour {

  
	
	private GUITexture gui;
	/// <summary>
	/// Static, so the chosen view persists across instances and scene loads.
	/// </summary>
	public static bool cameraview=true;
	
	
	public void Start () {
		gui=GetComponent(typeof(GUITexture)) as GUITexture;
		Changecameraview();
	}
	


	public void Update () {

	if(Input.touchCount>0)
	{
		for(int i = 0; i < Input.touchCount; i ++) {
			
			
			Touch touch = Input.GetTouch(i);
			// Each ended touch over the texture flips the view. Two such touches lifting in the
			// same frame cancel out.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
            {
				if(cameraview==true)
					cameraview=false;
				else
					cameraview=true;
				Changecameraview();       	  
            }
		}
	}


	}

//----------------------------------------------
	
    public void Changecameraview()
	{

	if(cameraview==true)
    {
	  // Close view: Lookmulti is enabled, the camera sits at (0, 0.6, 0) pitched about 11.9°, and
	  // the player's models go to layer 1.
	  if(Network.isServer)
      {  
		((Lookmulti)GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti))).enabled =true;
		GameObject.FindWithTag("maincamera1").transform.localPosition=new Vector3(0,0.6f,0);
		GameObject.FindWithTag("maincamera1").transform.localRotation = Quaternion.Euler(11.93417f,0,0);
        GameObject.FindWithTag("Male01").layer = 1;
        GameObject.FindWithTag("polysurface1").layer = 1;
        GameObject.FindWithTag("vincent1").layer = 1;
	  }
	  // Same close view for the client-side set of tags.
	  if(Network.isClient)
      {
		((Lookmulti)GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti))).enabled =true;
		GameObject.FindWithTag("maincamera0").transform.localPosition=new Vector3(0,0.6f,0);
		GameObject.FindWithTag("maincamera0").transform.localRotation = Quaternion.Euler(11.93417f,0,0);
        GameObject.FindWithTag("Male00").layer = 1;
      	GameObject.FindWithTag("polysurface0").layer = 1;
        GameObject.FindWithTag("vincent0").layer = 1;
	  }	
    } 
	
	if(cameraview==false)
    {
	  if(Network.isServer)
      {
		((Lookmulti)GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti))).enabled =false;
		
		// Far view disables Lookmulti and fixes the server player at 180° yaw. The camera goes to
		// (0, 3, -4.2) at 20°, and the models return to layer 0.
		GameObject.FindWithTag("Player1m(Clone)").transform.localRotation = Quaternion.Euler(0,180,0);
		
		GameObject.FindWithTag("maincamera1").transform.localPosition=new Vector3(0,3,-4.2f);
		GameObject.FindWithTag("maincamera1").transform.localRotation = Quaternion.Euler(20,0,0);
        GameObject.FindWithTag("Male01").layer = 0;
  	    GameObject.FindWithTag("polysurface1").layer = 0;
        GameObject.FindWithTag("vincent1").layer = 0;
	  }
	  if(Network.isClient)
      {
		((Lookmulti)GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti))).enabled =false;
		
		// The client player is fixed at 0° yaw instead of 180°. The camera settings match the
		// server's far view.
		GameObject.FindWithTag("Player0m(Clone)").transform.localRotation = Quaternion.Euler(0,0,0);
		
		GameObject.FindWithTag("maincamera0").transform.localPosition=new Vector3(0,3,-4.2f);
		GameObject.FindWithTag("maincamera0").transform.localRotation = Quaternion.Euler(20,0,0);
        GameObject.FindWithTag("Male00").layer = 0;
	    GameObject.FindWithTag("polysurface0").layer = 0;
        GameObject.FindWithTag("vincent0").layer = 0;
	  }
    }
	}
	
  
}
