/*
 * Keeps the player's racquet choice as a shared static index, cycles it on each click, and applies
 * it. Applying it puts the matching texture on both the male and the female racquet models, sets
 * the two racquet stats in Abilitypoint, and sends those stats to two energy bars. Awake restores
 * the saved choice from PlayerPrefs before the first apply. Every Change writes the index back
 * under the same key, so the choice carries over between sessions, and Racchettascelta reads it
 * through the static field.
 */
using UnityEngine;
public class Racquet : MonoBehaviour {

	/// <summary>
	/// Static, so every instance and every scene sees the same choice. It starts at 1 when nothing
	/// has been saved. OnClick keeps it within 1 to 9.
	/// </summary>
	public static int racquet=1;

	/// <summary>
	/// Change dereferences both model objects without a check, so both must be assigned before
	/// Awake runs.
	/// </summary>
	public GameObject racchettamale;

	public GameObject racchettafemale;

	/// <summary>
	/// Receives the SetValueCurrent message with the power value. SendMessage by default expects
	/// some component on this object to handle it.
	/// </summary>
	public GameObject energyBarracpow;

	public GameObject energyBarracacc;

	// Use this for initialization
	public void Awake () {

				// The saved value is used as stored, with no range check. A value outside 1 to 9
				// matches no branch in Change, so textures and stats stay as they were, but the
				// value is still saved again.
				if (PlayerPrefs.HasKey("Racquet")) racquet = PlayerPrefs.GetInt("Racquet");
		Change();

	}

	public void OnClick()

	{
		// Wraps after the last racquet: 9 becomes 10, which resets to 1, so repeated clicks cycle
		// 1, 2, …, 9, 1.
		racquet++;
		if (racquet==10) racquet=1;
		Change();

	}
	
	public  void Change () {

		// Each branch sets the textures and then the stat pair before sending, so the bars receive
		// the new numbers. For example, 2 gives power 15 and accuracy 5, 3 gives the reverse, and
		// 9 gives 100 and 100.
		if (racquet==1)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_yellow") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load("tennis_racket_yellow") as Texture;
			Abilitypoint.Racpow =10;
			Abilitypoint.Racacc =10;	
		energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
		energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
		}
		if (racquet==2)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_green") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load("tennis_racket_green") as Texture;
			Abilitypoint.Racpow =15;
			Abilitypoint.Racacc =5;
		energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
		energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
		}
		if (racquet==3)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_pink") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load("tennis_racket_pink") as Texture;
			Abilitypoint.Racpow =5;
			Abilitypoint.Racacc =15;
		energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
		energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
	}
		if (racquet==4)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_purple") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load("tennis_racket_purple") as Texture;
			Abilitypoint.Racpow =30;
			Abilitypoint.Racacc =20;
		energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
		energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
	}
		if (racquet==5)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_red") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load("tennis_racket_red") as Texture;
			Abilitypoint.Racpow =20;
			Abilitypoint.Racacc =30;
			energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
			energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
		}
		if (racquet==6)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_ocean") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load("tennis_racket_ocean") as Texture;
			Abilitypoint.Racpow =60;
			Abilitypoint.Racacc =40;
			energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
			energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
		}
		
		
		if (racquet==7)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_blue") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load ("tennis_racket_blue") as Texture;
			Abilitypoint.Racpow =40;
			Abilitypoint.Racacc =60;
			energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
			energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
		}
		if (racquet==8)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_white") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load("tennis_racket_white") as Texture;
			Abilitypoint.Racpow =80;
			Abilitypoint.Racacc =70;	
		energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
		energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
	}
		if (racquet==9)
		{
			racchettamale.renderer.material.mainTexture = Resources.Load("tennis_racket_black") as Texture;
			racchettafemale.renderer.material.mainTexture = Resources.Load("tennis_racket_black") as Texture;
			Abilitypoint.Racpow =100;
			Abilitypoint.Racacc =100;
		energyBarracpow.SendMessage("SetValueCurrent", (Abilitypoint.Racpow));
		energyBarracacc.SendMessage("SetValueCurrent", (Abilitypoint.Racacc));
		}


		// Runs after the branches on every call, including the call from Awake, so the stored key
		// always matches the current static index.
		PlayerPrefs.SetInt("Racquet",racquet);




	}

	/// <summary>
	/// Empty body: calling it has no effect.
	/// </summary>
	public void Main () {

	}

}
