/*
 * Keeps one instance alive across scene loads. The first object to Awake is kept and marked
 * DontDestroyOnLoad, and any later copy destroys its own GameObject.
 */
using UnityEngine;

[System.Serializable]
	public class MusicSingleton : MonoBehaviour {

  private static MusicSingleton instance;
  
  public void  Awake (){

    if (instance != null && instance != this) {
      Destroy(this.gameObject);
    }

    else{
    instance = this;
    DontDestroyOnLoad(gameObject);
	}
}

  public static MusicSingleton GetInstance (){
    return instance;
  }
	
	public void  Update (){
	}
}
