/*
 * Keeps ability points and stat values as statics shared across scripts, restores them from
 * PlayerPrefs in Awake and shows AP on this object's UILabel every frame.
 */
using UnityEngine;

[System.Serializable]
public class Abilitypoint : MonoBehaviour {

   [System.NonSerialized]
   public static  int Accuracy;
   [System.NonSerialized]
   public static  int Strength;
   [System.NonSerialized]
   public static  int Speed;
   [System.NonSerialized]
   public static  int Racpow;
   [System.NonSerialized]
   public static  int Racacc;
   [System.NonSerialized]
   public static  int AP = 30;
   [System.NonSerialized]
   public static  int APmax = 30;

	void Awake () {
   
   // Each key is read only if it was saved, so a first run keeps the defaults: AP and APmax 30,
   // the stats 0.
   if(PlayerPrefs.HasKey("AP")){
   AP =  PlayerPrefs.GetInt("AP");
   }
   if(PlayerPrefs.HasKey("APmax")){
   APmax =  PlayerPrefs.GetInt("APmax");
    }
   if(PlayerPrefs.HasKey("Accuracy")){
   Accuracy =  PlayerPrefs.GetInt("Accuracy");
   }
   if(PlayerPrefs.HasKey("Strength")){
   Strength =  PlayerPrefs.GetInt("Strength");
   }
   if(PlayerPrefs.HasKey("Speed")){
   Speed =  PlayerPrefs.GetInt("Speed");
   }
   }

	void Update () {
    gameObject.GetComponent<UILabel>().text = AP.ToString();
   }
}
