/*
 * Click handler that moves one point from Accuracy back to AP, then updates the tagged AP label
 * and the energy bar.
 */
using UnityEngine;

[System.Serializable]
public class Accuracyless : MonoBehaviour {
   public GameObject energyBar;

  void Start () {
  energyBar.SendMessage("SetValueCurrent", Abilitypoint.Accuracy);
  }
  void OnClick()
  {
     // Blocked when Accuracy is 0 or when AP already equals APmax.
     if ((Abilitypoint.APmax!=Abilitypoint.AP) && (Abilitypoint.Accuracy!=0))
      {
      Abilitypoint.AP++;
     GameObject.FindGameObjectWithTag("abilitypoint").GetComponent<UILabel>().text = Abilitypoint.AP.ToString();
    energyBar.SendMessage("SetValueCurrent", Abilitypoint.Accuracy-1);
  Abilitypoint.Accuracy--;
     }
     }
 
}
