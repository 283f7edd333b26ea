/*
 * Mirrors an NGUI UICheckbox into a static flag that defaults to true. Awake sets the checkbox's
 * starting state from the flag, and Update writes isChecked back to it each frame.
 */
using UnityEngine;

[System.Serializable]
public class Onv : MonoBehaviour {
  
  public static bool selected=true;
  
  
  public void Awake ()
  {
    if(selected==true)
        ((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = true;
    if(selected==false)
        ((UICheckbox)GetComponent(typeof(UICheckbox))).startsChecked = false;
  }
  
  
  public void Update ()
  {
    
    
     // Because the flag is static, it keeps its value across scene loads and restores the checkbox
     // the next time Awake runs.
     if(((UICheckbox)GetComponent(typeof(UICheckbox))).isChecked==true)
        selected=true;
     else
        selected=false;
    
       
  }
  
}
