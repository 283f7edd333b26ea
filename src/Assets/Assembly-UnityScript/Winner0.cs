/*
 * As soon as it starts, plays vittoria0, calls ShowWinner(0) on the ScorePanel's HUDManager and
 * disables the Scoreboard's Score component; after 2.5 seconds it saves progress as Victory does,
 * plus AP and APmax, and loads the next scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Winner0 : MonoBehaviour
{
	public string name1;

	public AudioSource vittoria0;

	public virtual void Start()
	{
		vittoria0.Play();
		((HUDManager)GameObject.Find("ScorePanel").GetComponent(typeof(HUDManager))).ShowWinner(0);
		StartCoroutine(victory());
	}

	public virtual IEnumerator victory()
	{
		((Score)GameObject.FindGameObjectWithTag("Scoreboard").GetComponent(typeof(Score))).enabled = false;
		yield return new WaitForSeconds(2.5f);
		if (!Exhibition.exhibition)
		{
			PlayerPrefs.SetInt("Rank", Tour.rank - Round.turno * 2);
			// AP and APmax read the saved Round before it is reset to 1 below; Round 4 gives both
			// 8.
			PlayerPrefs.SetInt("AP", PlayerPrefs.GetInt("Round") * 2);
			PlayerPrefs.SetInt("APmax", PlayerPrefs.GetInt("Round") * 2);
			Round.turno = 1;
			PlayerPrefs.SetInt("Round", 1);
			PlayerPrefs.SetInt("Tour", Tour.tour + 1);
			if (Tour.tour == 13)
			{
				Application.LoadLevel("Tennis Final");
			}
			else
			{
				Application.LoadLevel("Tennis Menu 1 Player");
			}
		}
		if (Exhibition.exhibition)
		{
			Round.turno = 1;
			PlayerPrefs.SetInt("Roundexh", 1);
			Exhibition.exhibition = false;
			Application.LoadLevel("Tennis Menu");
		}
	}

	public virtual void Main()
	{
	}
}
