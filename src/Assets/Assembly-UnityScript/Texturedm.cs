/*
 * Applies the same surface-flag texture choice as Textured at start, keeping its own static court
 * code, then keeps the renderer in step whenever that code changes later.
 */
using System;
using UnityEngine;

[Serializable]
public class Texturedm : MonoBehaviour
{
	[NonSerialized]
	public static int court;

	/// <summary>
	/// Code last applied to the texture; it starts at 0, so the first Update after Start reloads
	/// the same texture and syncs it.
	/// </summary>
	public int court1;

	public virtual void Start()
	{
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
	}

	public virtual void Update()
	{
		// A court of 0 or above 4 matches no branch, so court1 stays behind and this check repeats
		// each frame without effect.
		if (court1 != court)
		{
			if (court == 1)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("grass");
				court1 = court;
			}
			if (court == 2)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardbg");
				court1 = court;
			}
			if (court == 3)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("hardg");
				court1 = court;
			}
			if (court == 4)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("clay");
				court1 = court;
			}
		}
	}

	public virtual void Main()
	{
	}
}
