/*
 * Holds the career position: the tournament number tour (1 to 13) and the player's rank, loaded
 * from PlayerPrefs in Awake. Every frame it starts the tournament coroutine, which writes the
 * tournament's index, name, surface and the rank into four tagged UILabels and sets exactly one of
 * the static surface flags Clay, Grass, Hardb and Hardg. Those flags are what Textured and
 * Texturedm read to pick a court texture, and Start hands the same tour, as a zero-based index, to
 * UniflowGallery. Other scripts advance progress by writing Tour and Rank to PlayerPrefs, so the
 * new values take effect only when this component's Awake runs again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tour : MonoBehaviour
{
	/// <summary>
	/// Filled in Start from the UniflowGallery on the same object.
	/// </summary>
	private UniflowGallery uniflowscript;

	[NonSerialized]
	public static int tour = 1;

	[NonSerialized]
	public static int rank = 100;

	public virtual void Awake()
	{
		if (PlayerPrefs.HasKey("Tour"))
		{
			tour = PlayerPrefs.GetInt("Tour");
			// A finished season is saved as 14, because the winners write tour + 1 after
			// tournament 13, so it wraps back to tournament 1 and rank 100 and both keys are
			// rewritten.
			if (tour >= 14)
			{
				tour = 1;
				rank = 100;
				PlayerPrefs.SetInt("Tour", 1);
				PlayerPrefs.SetInt("Rank", 100);
			}
		}
		// Without a saved Rank, rank keeps its current value.
		if (!PlayerPrefs.HasKey("Rank")) {
			return;
		}
		rank = PlayerPrefs.GetInt("Rank");
		// Rank is clamped to at least 1 and the clamp is saved; a stored -3 becomes 1.
		if (rank <= 0)
		{
			rank = 1;
			PlayerPrefs.SetInt("Rank", 1);
		}
	}

	public virtual void Start()
	{
		// Clears the stoprandom flag on both Maglia and Magliafem whenever this scene starts.
		Maglia.stoprandom = false;
		Magliafem.stoprandom = false;
		uniflowscript = (UniflowGallery)GetComponent("UniflowGallery");
		// UniflowGallery counts from 0, so tournament 1 is its item 0 and tournament 13 its item
		// 12.
		UniflowGallery.tour = tour - 1;
	}

	public virtual void Update()
	{
		// A new coroutine starts every frame, so labels and surface flags are reapplied each frame
		// and follow any change to tour or rank.
		StartCoroutine(tournament());
	}

	/// <summary>
	/// Each tour value from 1 to 13 has its own block; values outside that range change no label
	/// and no flag. Every block sets all four surface flags so only one is true: tours 1 to 3 and
	/// 10 to 13 set Hardb, 9 sets Hardg, 8 sets Grass and 4 to 7 set Clay. Labels are found by tag
	/// each time, so the scene must hold objects tagged labeltournament, labeltour, labelsurface
	/// and labelrank, each with a UILabel.
	/// </summary>
	public virtual IEnumerator tournament()
	{
		if (tour == 13)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "13/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Masters";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
			// This wait only delays the end of the coroutine; the checks below cannot match while
			// tour is 13.
			yield return new WaitForSeconds(6);
		}
		if (tour == 12)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "12/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Paris Bercy";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		if (tour == 11)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "11/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "New York";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		if (tour == 10)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "10/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Cincinnati";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		if (tour == 9)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "9/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Toronto";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Carpet";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			// Tour 9 is labelled Carpet but uses the Hardg flag, which Textured maps to court code
			// 3.
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = true;
		}
		if (tour == 8)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "8/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "London";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Grass";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = true;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		if (tour == 7)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "7/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Paris";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Clay";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = true;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		if (tour == 6)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "6/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Rome";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Clay";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = true;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		if (tour == 5)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "5/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Madrid";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Clay";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = true;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		if (tour == 4)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "4/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Monte-Carlo";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Clay";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = true;
			Grass.grass = false;
			Hardb.hardb = false;
			Hardg.hardg = false;
		}
		if (tour == 3)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "3/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Miami";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		if (tour == 2)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "2/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Indian Wells";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
		if (tour == 1)
		{
			((UILabel)GameObject.FindGameObjectWithTag("labeltournament").GetComponent(typeof(UILabel))).text = "1/13";
			((UILabel)GameObject.FindGameObjectWithTag("labeltour").GetComponent(typeof(UILabel))).text = "Australia";
			((UILabel)GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof(UILabel))).text = "Surface: Hard";
			((UILabel)GameObject.FindGameObjectWithTag("labelrank").GetComponent(typeof(UILabel))).text = rank.ToString();
			Clay.clay = false;
			Grass.grass = false;
			Hardb.hardb = true;
			Hardg.hardg = false;
		}
	}

	public virtual void Main()
	{
	}
}
