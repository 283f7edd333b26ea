/*
 * Ends a won match on a left mouse release: Press disables this component so Update cannot start
 * it twice, saves career progress or resets the exhibition round, fades and destroys the
 * audio-tagged music object and loads the next scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Victory : MonoBehaviour
{
	public GameObject EMTransition;

	public virtual void Update()
	{
		if (Input.GetMouseButtonUp(0))
		{
			StartCoroutine(Press());
		}
	}

	public virtual IEnumerator Press()
	{
		enabled = false;
		if (!Exhibition.exhibition)
		{
			// Rank drops by twice the round reached, so rank 100 with turno 3 saves 94; Tour is
			// saved one higher, so winning tournament 13 saves 14, which Tour.Awake wraps back to
			// 1.
			PlayerPrefs.SetInt("Rank", Tour.rank - Round.turno * 2);
			Round.turno = 1;
			PlayerPrefs.SetInt("Round", 1);
			PlayerPrefs.SetInt("Tour", Tour.tour + 1);
			// Tour.tour itself is not changed here, so this still tests the tournament just won.
			if (Tour.tour == 13)
			{
				EMTransition.gameObject.SetActive(true);
				while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f)
				{
					GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
				}
				UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("audio"));
				Exhibition.exhibition = false;
				Application.LoadLevel("Tennis Final");
			}
			else
			{
				EMTransition.gameObject.SetActive(true);
				while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f)
				{
					GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
				}
				UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("audio"));
				Exhibition.exhibition = false;
				Application.LoadLevel("Tennis Menu 1 Player");
			}
		}
		// The tournament branches clear Exhibition.exhibition before loading, so only an
		// exhibition win reaches this block.
		if (Exhibition.exhibition)
		{
			Round.turno = 1;
			PlayerPrefs.SetInt("Roundexh", 1);
			Exhibition.exhibition = false;
			EMTransition.gameObject.SetActive(true);
			while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f)
			{
				GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
				yield return null;
			}
			UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("audio"));
			Exhibition.exhibition = false;
			Application.LoadLevel("Tennis Menu");
		}
	}

	public virtual void Main()
	{
	}
}
