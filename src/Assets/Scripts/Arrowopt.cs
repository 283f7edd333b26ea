/*
 * Click handler for leaving the options screen. After it shows the transition and waits one
 * second, it checks the chosen racquet against purchase flags, saves racquet, player, outfit and
 * all ability stats to PlayerPrefs, and loads the Tennis Menu. Racquet n from 2 to 9 is kept only
 * if the key buyracket(n-1) exists. Otherwise it falls back to racquet 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrowopt : MonoBehaviour {
  public GameObject EMTransition;

	IEnumerator OnClick() {
      // Sets the shared Continue.wait to 2 before the delay starts.
      Continue.wait = 2;
      EMTransition.gameObject.SetActive(true);
      yield return new WaitForSeconds(1);


if (Racquet.racquet == 1)
{
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
// Example: racquet 3 with no buyracket2 key becomes 1 and is saved as 1.
if (Racquet.racquet == 2)
{
if(PlayerPrefs.HasKey("buyracket1"))
{   
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
 else    
 {
   Racquet.racquet = 1; 
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
 }  
}
if (Racquet.racquet == 3)
{
if(PlayerPrefs.HasKey("buyracket2"))
{   
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
 else    
 {
   Racquet.racquet = 1; 
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
 }  
}
if (Racquet.racquet == 4)
{
if(PlayerPrefs.HasKey("buyracket3"))
{   
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
 else    
 {
   Racquet.racquet = 1; 
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
 }  
} 
if (Racquet.racquet == 5)
{
if(PlayerPrefs.HasKey("buyracket4"))
{   
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
 else    
 {
   Racquet.racquet = 1; 
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
 }  
}
if (Racquet.racquet == 6)
{
if(PlayerPrefs.HasKey("buyracket5"))
{   
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
 else    
 {
   Racquet.racquet = 1; 
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
 }  
}
if (Racquet.racquet == 7)
{
if(PlayerPrefs.HasKey("buyracket6"))
{   
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
 else    
 {
   Racquet.racquet = 1; 
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
 }  
}
if (Racquet.racquet == 8)
{
if(PlayerPrefs.HasKey("buyracket7"))
{   
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
 else    
 {
   Racquet.racquet = 1; 
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
 }  
}  
if (Racquet.racquet == 9)
{
if(PlayerPrefs.HasKey("buyracket8"))
{   
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
}
 else    
 {
   Racquet.racquet = 1; 
   PlayerPrefs.SetInt("Racquet", Racquet.racquet);
 }  
}
// Runs after the checks, so a racquet reset to 1 also gets power and accuracy 10, while other
// racquets keep their current Racpow and Racacc.
if (Racquet.racquet == 1) { Abilitypoint.Racpow = 10; Abilitypoint.Racacc = 10; }

      // Writing these keys lets Abilitypoint.Awake read AP, APmax, Accuracy, Strength and Speed
      // back when it next runs.
      PlayerPrefs.SetInt("Player", Player.player);
      PlayerPrefs.SetInt("Outfit", Outfit.outfit);
      PlayerPrefs.SetInt("AP",Abilitypoint.AP);
      PlayerPrefs.SetInt("APmax",Abilitypoint.APmax);
      PlayerPrefs.SetInt("Accuracy",Abilitypoint.Accuracy);
      PlayerPrefs.SetInt("Strength",Abilitypoint.Strength);
      PlayerPrefs.SetInt("Speed",Abilitypoint.Speed);
      PlayerPrefs.SetInt("Racpow",Abilitypoint.Racpow);
      PlayerPrefs.SetInt("Racacc",Abilitypoint.Racacc);
     Application.LoadLevel("Tennis Menu");
     
				}
}
