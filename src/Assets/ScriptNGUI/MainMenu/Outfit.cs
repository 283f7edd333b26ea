/*
 * Cycles and persists the outfit texture for whichever character Player.player selects. Awake
 * restores both indices from PlayerPrefs and applies them. OnClick advances the active index and
 * calls Change. Change loads the matching texture from Resources onto the tagged model, saves both
 * indices, and broadcasts AfterChange.
 */
using UnityEngine;

[System.Serializable]
public class Outfit : MonoBehaviour {

  public static int outfit=1;
  public static int outfitfem=1;
  /// <summary>
  /// The click wraps when the index reaches the max. With max 4, the male index runs 1, 2, 3, then
  /// back to 1.
  /// </summary>
  public static int outfitmax=4;
  public static int outfitfemmax=4;
  
//-------------------------------------------

  public void Awake ()
  {
  // Saved values override the static defaults only when a key already exists.
  if(PlayerPrefs.HasKey("Outfit"))
  outfit=PlayerPrefs.GetInt("Outfit");
  
  if(PlayerPrefs.HasKey("Outfitfem"))
  outfitfem=PlayerPrefs.GetInt("Outfitfem");
  
  Change();
  }
  
//-------------------------------------------  
  
  public void OnClick ()
  {
  if(Player.player==1)
  {  
    outfit=outfit+1;
        // Example: outfit 3 becomes 4, equals outfitmax, and resets to 1. Only the index of the
        // selected character changes.
        if(outfit==outfitmax)
		  outfit=1;
  }
  if(Player.player==2)
  {  
    outfitfem=outfitfem+1;
        if(outfitfem==outfitfemmax)
		  outfitfem=1;
  }
    Change();
  }
  
//--------------------------------------------  
  
  public void Change()
  {
  	if(Player.player==1)
	{
      if(outfit==1)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("White") as Texture;
      
      if(outfit==2)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("Yellow") as Texture;
        
      if(outfit==3)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("Green") as Texture;
      
      
      if(outfit==4)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("Blue") as Texture;    
      
      
      if(outfit==5)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("Red") as Texture;
        
      if(outfit==6)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("Purple") as Texture;
        
      if(outfit==7)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("Grey") as Texture;  
       
       
      if(outfit==8)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("WTPblue") as Texture;   
        
      if(outfit==9)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("WTPgreenlight") as Texture;   
        
      if(outfit==10)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("WTPred") as Texture;   
        
      if(outfit==11)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("WTPskyblue") as Texture;   
        
      if(outfit==12)
        GameObject.FindWithTag("Male01").renderer.material.mainTexture=Resources.Load("WTPviolet") as Texture;        
        
        
	}
	
	if(Player.player==2)
	{
		if(outfitfem==1)
		GameObject.FindWithTag("Female").renderer.material.mainTexture=Resources.Load("WTFPblue") as Texture;
		
		if(outfitfem==2)
		GameObject.FindWithTag("Female").renderer.material.mainTexture=Resources.Load("WTFPgrey") as Texture;
		
		if(outfitfem==3)
		GameObject.FindWithTag("Female").renderer.material.mainTexture=Resources.Load("WTFPorange") as Texture;
		
	}
      // Both indices are saved on every change, including the one that didn't move.
      PlayerPrefs.SetInt("Outfit",outfit);  
      PlayerPrefs.SetInt("Outfitfem",outfitfem);  

    // Sent without options, so a receiver is required on this object or its children.
    gameObject.BroadcastMessage("AfterChange");
  }
}
