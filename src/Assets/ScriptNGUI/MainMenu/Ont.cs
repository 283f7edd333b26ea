using UnityEngine;

[System.Serializable]
public class Ont : MonoBehaviour {
  
  public static bool qu=false;
  
  
  public void Awake ()
  {
    if(qu==true)
        ((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = true;
    if(qu==false)
        ((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = false;
  }
  
  
  public void Update ()
  {
     if(((UICheckbox)GetComponent(typeof(UICheckbox))).isChecked==true)
        qu=true;
     else
        qu=false;   
  }
  
}
