/*
 * Minus button for the Speed stat: Start shows Speed on the energy bar, and each click returns one
 * Speed point to the shared AP pool.
 */
using UnityEngine;

[System.Serializable]
public class Speedless : MonoBehaviour{
	public GameObject energyBar;
	
	public virtual void Start ()
	{
		this.energyBar.SendMessage("SetValueCurrent", Abilitypoint.Speed);
	}
	
	public virtual void OnClick ()
	{
		// Acts only when AP is not already APmax and Speed is nonzero.
		if (Abilitypoint.APmax != Abilitypoint.AP && Abilitypoint.Speed != 0) {
			Abilitypoint.AP++;
			((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text = Abilitypoint.AP.ToString();
			energyBar.SendMessage("SetValueCurrent", Abilitypoint.Speed - 1);
			Abilitypoint.Speed--;
		}
	}
	
	public virtual void Main ()
	{
	}
}
