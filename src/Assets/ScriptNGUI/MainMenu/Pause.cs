/*
 * Sets the in-match camera view and the player model's look. Start finds the HUD and resolves the
 * male or female body and racket from the saved "Player" choice. It then applies the saved
 * "Camera" mode. A mouse release over this texture while the game is paused steps the mode
 * 0→1→2→0, tells HUDManager, and reapplies the view. Changecameraview positions MainCamera,
 * toggles Look, sets model layers, and restores the outfit texture.
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour {
	
	private GUITexture gui;
	public Material materialecorpo;
	public GameObject male;
	public GameObject female;
	public GameObject racketmale;
	public GameObject racketfemale;
	public HUDManager HUDMGR;

	
	public void Start () {
		HUDMGR = (HUDManager)GameObject.Find("ScorePanel").GetComponent(typeof(HUDManager));
		
		// Only one of male/female gets set, so Changecameraview's null checks pick the active
		// character.
		if(PlayerPrefs.HasKey("Player"))
		{
			if(PlayerPrefs.GetInt("Player")==1)
			{
				
				
				
				male = ((Magliascelta)GameObject.Find("Player1").GetComponentInChildren(typeof(Magliascelta))).gameObject;
				racketmale =((Racchettascelta)male.transform.parent.gameObject.GetComponentInChildren(typeof(Racchettascelta))).gameObject;

			}
			if(PlayerPrefs.GetInt("Player")==2)
			{
				
				
				female = ((Magliasceltafem)GameObject.Find("Player1").GetComponentInChildren(typeof(Magliasceltafem))).gameObject;
				racketfemale =((Racchettascelta)female.transform.parent.gameObject.GetComponentInChildren(typeof(Racchettascelta))).gameObject;
				
				
			}
		}
		else
		{ PlayerPrefs.SetInt("Player",1);
		  // Once the default of 1 is written, the rerun takes the male branch.
		  Start();
		}
		
		
			gui=GetComponent(typeof(GUITexture)) as GUITexture;
			Changecameraview();

	}
	
//PC-------------------------------------------------

  public void Update () {

// Time.timeScale == 0 restricts camera switching to while the game is paused.
if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) && Time.timeScale==0)
    {
		PlayerPrefs.SetInt("Camera",PlayerPrefs.GetInt("Camera")+1);
		// The mode wraps from 3 back to 0, giving three views. A missing key reads as 0, so the
		// first click gives 1.
		if(PlayerPrefs.GetInt("Camera")==3)
		PlayerPrefs.SetInt("Camera",0);

		HUDMGR.CameraChange();
		Changecameraview();
   
	}

}

//----------------------------------------------

    public void Changecameraview()
	{

// Mode 0: Look stays on and aims at the serve target while Servizio is enabled, otherwise at the
// ball. The camera sits at (0, 1.2, -2) pitched 10.7°.
if(PlayerPrefs.GetInt("Camera")==0)
{
((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled =true;

if(((Servizio)GameObject.FindWithTag("Player1").GetComponent(typeof(Servizio))).enabled==true)
Look.target=GameObject.FindWithTag("InS");
else
Look.target=GameObject.FindWithTag("Ball");

GameObject.FindWithTag("MainCamera").transform.localPosition=new Vector3(0,1.2f,-2);
GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(10.7f,0,0);


// Reapplying materialecorpo resets the main texture, so changemale or changefemale must run after
// it to restore the outfit.
if(male != null)
  {
    male.renderer.material = materialecorpo;
	male.layer = 0;
	racketmale.layer = 0;
  }

   if(female != null)
  {
    female.renderer.material = materialecorpo;
    female.layer = 0;
    racketfemale.layer = 0;
  }

 if(PlayerPrefs.HasKey("Player"))
  {
	 if(PlayerPrefs.GetInt("Player")==1)
		 changemale();
	 if(PlayerPrefs.GetInt("Player")==2)
		 changefemale();  
  }
  else
	 changemale();

}

// Mode 1 differs from 0 only in a closer camera, (0, 0.7, -0.5) at 10°, and layer 1 on the body
// and racket.
if(PlayerPrefs.GetInt("Camera")==1)
{
((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled =true;

if(((Servizio)GameObject.FindWithTag("Player1").GetComponent(typeof(Servizio))).enabled==true)
Look.target=GameObject.FindWithTag("InS");
else
Look.target=GameObject.FindWithTag("Ball");

GameObject.FindWithTag("MainCamera").transform.localPosition=new Vector3(0,0.7f,-0.5f);
GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(10,0,0);

 if(male != null)
 {
    male.renderer.material = materialecorpo;
	male.layer = 1;
	racketmale.layer = 1;
 }

 if(female != null)
 {
    female.renderer.material = materialecorpo;
	female.layer = 1;
	racketfemale.layer = 1;
 }

if(PlayerPrefs.HasKey("Player"))
  {
	 if(PlayerPrefs.GetInt("Player")==1)
		 changemale();
	 if(PlayerPrefs.GetInt("Player")==2)
		 changefemale();  
  }
  else
	 changemale();

}

// Mode 2 turns Look off and fixes the player at 180° yaw. That gives a steady camera at (0, 2,
// -4.3) pitched 14°.
if(PlayerPrefs.GetInt("Camera")==2)
{
((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled =false;

// Without Look running, this rotation is not overwritten by tracking.
GameObject.FindWithTag("Player1").transform.localRotation = Quaternion.Euler(0,180,0);

GameObject.FindWithTag("MainCamera").transform.localPosition=new Vector3(0,2,-4.3f);
GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(14,0,0);

 if(male != null)
 {
    male.renderer.material = materialecorpo;
	male.layer = 0;
	racketmale.layer = 0;
 }
 if(female != null)
 {
    female.renderer.material = materialecorpo;
	female.layer = 0;
	racketfemale.layer = 0;
 }

if(PlayerPrefs.HasKey("Player"))
  {
	 if(PlayerPrefs.GetInt("Player")==1)
		 changemale();
	 if(PlayerPrefs.GetInt("Player")==2)
		 changefemale();  
  }
  else
	 changemale();

}
}

//------------------------------------

  public void changemale()
  {
     // Only outfits 1–3 map to a texture here. Other indices leave materialecorpo's texture.
     if(Outfit.outfit==1)
      male.renderer.material.mainTexture=Resources.Load("White") as Texture;
      
      if(Outfit.outfit==2)
        male.renderer.material.mainTexture=Resources.Load("Yellow") as Texture;
        
      if(Outfit.outfit==3)
        male.renderer.material.mainTexture=Resources.Load("Green") as Texture;
   }
   
   
   public void changefemale()
  {
     if(Outfit.outfitfem==1)
      female.renderer.material.mainTexture=Resources.Load("WTFPblue") as Texture;
      
      if(Outfit.outfitfem==2)
		female.renderer.material.mainTexture=Resources.Load("WTFPgrey") as Texture;
		
		if(Outfit.outfitfem==3)
		female.renderer.material.mainTexture=Resources.Load("WTFPorange") as Texture;
   }

  
}
