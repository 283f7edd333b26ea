/*
 * Menu toggle between the male (1) and female (2) character, held in the static player index that
 * other scripts read. Awake finds the two symbol sprites and restores the index from PlayerPrefs.
 * Start and OnClick call Change. Change dims the unselected symbol, swaps layers so the chosen
 * model and racket are on 0 and the other on 1, saves the choice and notifies go_ChangeBTN.
 */
using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour 
{

  public static int  player = 1;
  public GameObject racchettamale;
  public GameObject racchettafemale;
  public UISprite UI_Male;
  public UISprite UI_Female;

  public GameObject go_ChangeBTN;

//---------------------------------------

  public void Awake ()
  {
	UI_Male=(UISprite)GameObject.Find("Sym_male").GetComponent(typeof(UISprite));
	UI_Female=(UISprite)GameObject.Find("Sym_female").GetComponent(typeof(UISprite));
	// Without a saved key, the static default 1 stays.
	if(PlayerPrefs.HasKey("Player"))
	{
		player=PlayerPrefs.GetInt("Player");
	}
  }
  
//--------------------------------------   
  
    public void Start ()
  {
   Change();
  }
  
//--------------------------------------  

  public void OnClick ()
  {
    player=player+1;
    // The index cycles 1→2→1.
    if(player==3)
		player=1;
    Change();
  }
   
//-------------------------------------- 
  
  public void Change()
  {
    // The selected symbol is full alpha and the other is 0.25.
    if(player==1)
    {
        UI_Male.alpha = 1f;
		UI_Female.alpha = 0.25f;
	  GameObject.FindWithTag("Male01").layer=0;
	  racchettamale.layer=0;
	
	  GameObject.FindWithTag("Female").layer=1;
	  racchettafemale.layer=1;
    } 
    if(player==2)
    {
        UI_Male.alpha = 0.25f;
		UI_Female.alpha = 1f;
	  GameObject.FindWithTag("Male01").layer=1;
	  racchettamale.layer=1;
	
	  GameObject.FindWithTag("Female").layer=0;
	  racchettafemale.layer=0;
	  
    }
    PlayerPrefs.SetInt("Player",player);
	
	// Skipped when go_ChangeBTN is unset. DontRequireReceiver avoids an error if nothing handles
	// AfterChange.
	if(go_ChangeBTN) go_ChangeBTN.BroadcastMessage("AfterChange",SendMessageOptions.DontRequireReceiver);
}

}
