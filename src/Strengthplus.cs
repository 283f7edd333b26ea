/*
 * Plus button for the Strength stat: Start shows Strength on the energy bar, and each click trades
 * one AP for one Strength point.
 */
using UnityEngine;

[System.Serializable]
public class Strengthplus : MonoBehaviour{
	public GameObject energyBar;
	
	public virtual void Start ()
	{
		this.energyBar.SendMessage("SetValueCurrent", Abilitypoint.Strength);
	}
	
	public virtual void OnClick ()
	{
		// Needs at least one AP, and Strength tops out at 100, since 99 passes the test and is
		// then incremented.
		if (Abilitypoint.AP >= 1 && Abilitypoint.Strength <= 99) {
			Abilitypoint.AP--;
			((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text = Abilitypoint.AP.ToString();
			energyBar.SendMessage("SetValueCurrent", Abilitypoint.Strength + 1);
			Abilitypoint.Strength++;
		}
	}
	
	public virtual void Main ()
	{
	}
}
