/*
 * Ends a match won by player 1. It plays the win sound, shows player 1's name through the
 * ScorePanel's HUDManager and stops scoring. After 2.5 seconds it loads the next round while
 * Round.turno is below 5, and the victory level otherwise.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Winner1 : MonoBehaviour
{
	public AudioSource vittoria1;

	public virtual void Start()
	{
		vittoria1.Play();
		((HUDManager)GameObject.Find("ScorePanel").GetComponent(typeof(HUDManager))).ShowWinner(1);
		StartCoroutine(victory());
	}

	public virtual IEnumerator victory()
	{
		((Score)GameObject.FindGameObjectWithTag("Scoreboard").GetComponent(typeof(Score))).enabled = false;
		yield return new WaitForSeconds(2.5f);
		if (Round.turno < 5)
		{
			Round.turno++;
			if (!Exhibition.exhibition)
			{
				PlayerPrefs.SetInt("Round", Round.turno);
			}
			else
			{
				PlayerPrefs.SetInt("Roundexh", Round.turno);
			}
			Application.LoadLevel("Tennis Round");
		}
		else
		{
			Application.LoadLevel("Tennis Victory");
		}
	}

	public virtual void Main()
	{
	}
}
