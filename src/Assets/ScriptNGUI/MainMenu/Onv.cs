using UnityEngine;

[System.Serializable]
public class Onv : MonoBehaviour {
  
  public static bool qv=true;
  
  
  public void Awake ()
  {
    if(qv==true)
        ((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = true;
    if(qv==false)
        ((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = false;
  }
  
  
  public void Update ()
  {
    
    
     if(((UICheckbox)GetComponent(typeof(UICheckbox))).isChecked==true)
        qv=true;
     else
        qv=false;
    
       
  }
  
}
