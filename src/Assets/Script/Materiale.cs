/*
 * Sets the collider's physic material for the court surface. Start uses whichever of Grass, Hardb,
 * Hardg and Clay is the only flag set; if none or several are set, the material is left as it is.
 * Update then switches material whenever the static code changes: 1 grass, 2 hardb, 3 hardg, 4
 * clay.
 */
using UnityEngine;

[System.Serializable]
	public class Materiale : MonoBehaviour {

	public PhysicMaterial grassmaterial;
	public PhysicMaterial claymaterial;
	public PhysicMaterial hardbmaterial;
	public PhysicMaterial hardgmaterial;
	
		public static int material=0;
		public static int material1=0;

		public void  Start (){

				if (Grass.grass && Hardb.hardb==false && Hardg.hardg==false && Clay.clay==false)
				collider.material = grassmaterial;

				if (Grass.grass==false && Hardb.hardb && Hardg.hardg==false && Clay.clay==false)
				collider.material = hardbmaterial;

				if (Grass.grass==false && Hardb.hardb==false && Hardg.hardg && Clay.clay==false)
				collider.material = hardgmaterial;

				if (Grass.grass==false && Hardb.hardb==false && Hardg.hardg==false && Clay.clay)
				collider.material = claymaterial;
				// Setting both to 0 means Update does nothing until material is given another
				// value.
				material = material1 = 0;
	}
	
		/// <summary>
		/// material1 records the code last applied, so each change is applied once. A code outside
		/// 1–4 is never recorded and is rechecked every frame.
		/// </summary>
		public void  Update (){
			if (material1!=material)
			{
				if (material==1)
				{
				collider.material = grassmaterial;
				material1=material;
				}

				if (material==2)
				{
				collider.material = hardbmaterial;
				material1=material;
				}
				
				if (material==3)
				{	
				collider.material = hardgmaterial;
				material1=material;
				}
				
				if (material==4)
				{
				collider.material = claymaterial;
				material1=material;
				}
			}
	}
}
