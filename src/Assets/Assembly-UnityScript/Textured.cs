/*
 * Picks the court texture for this object's renderer at start from the four surface flags Grass,
 * Hardb, Hardg and Clay that Tour.tournament sets, and records the chosen surface as a code 1 to 4
 * in the static court. In tournament mode a second pass swaps the texture for one chosen by the
 * current Tour.tour, so that tournament's look wins while court still follows the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Textured : MonoBehaviour
{
	[NonSerialized]
	public static int court;

	public virtual void Start()
	{
		// Each branch needs exactly one flag set; with none or several set, neither the texture
		// nor court changes here.
		if (Grass.grass && !Hardb.hardb && !Hardg.hardg && !Clay.clay)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("grass");
			court = 1;
		}
		if (!Grass.grass && Hardb.hardb && !Hardg.hardg && !Clay.clay)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("hardbg");
			court = 2;
		}
		if (!Grass.grass && !Hardb.hardb && Hardg.hardg && !Clay.clay)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("hardg");
			court = 3;
		}
		if (!Grass.grass && !Hardb.hardb && !Hardg.hardg && Clay.clay)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("clay");
			court = 4;
		}
		// Runs after the flag checks so it overrides them; for example tour 9 sets only Hardg,
		// giving court 3, but the texture ends as hardcg. Tours outside 1 to 13 keep the flag
		// texture.
		if (!Exhibition.exhibition)
		{
			if (Tour.tour == 1)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardc");
			}
			if (Tour.tour == 2)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardbg");
			}
			if (Tour.tour == 3)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardvg");
			}
			if (Tour.tour == 4)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("clay");
			}
			if (Tour.tour == 5)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("clay");
			}
			if (Tour.tour == 6)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("clay");
			}
			if (Tour.tour == 7)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("clay");
			}
			if (Tour.tour == 8)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("grass");
			}
			if (Tour.tour == 9)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardcg");
			}
			if (Tour.tour == 10)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardbg");
			}
			if (Tour.tour == 11)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardbg");
			}
			if (Tour.tour == 12)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardc");
			}
			if (Tour.tour == 13)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardm");
			}
		}
	}

	public virtual void Main()
	{
	}
}
