/*
 * Click handler that spends one AP on Accuracy, then updates the tagged AP label and the energy
 * bar.
 */
using UnityEngine;

[System.Serializable]
public class Accuracyplus : MonoBehaviour {
   public GameObject energyBar;
  void Start () {
   
  energyBar.SendMessage("SetValueCurrent", Abilitypoint.Accuracy);
   }

   void OnClick()
  {
     // Needs a spare point, and the cap lets Accuracy reach at most 100 (99 + 1).
     if ((Abilitypoint.AP>=1) && (Abilitypoint.Accuracy<=99))     
     {
    Abilitypoint.AP--;
      GameObject.FindGameObjectWithTag("abilitypoint").GetComponent<UILabel>().text = Abilitypoint.AP.ToString();
  energyBar.SendMessage("SetValueCurrent", Abilitypoint.Accuracy+1);
  Abilitypoint.Accuracy++;
     }
     }

}
