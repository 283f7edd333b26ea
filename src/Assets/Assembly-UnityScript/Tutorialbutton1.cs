/*
 * Leaves the tutorial when the left mouse button is released over this GUITexture; a stored
 * Tutorial key sends later visits to Tennis Menu, while the first visit stores the key and opens
 * the tournament or exhibition menu.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tutorialbutton1 : MonoBehaviour
{
	public GameObject EMTransition;

	private GUITexture gui;

	public virtual void Start()
	{
		Debug.Log(gameObject.name);
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
		{
			StartCoroutine(Exit());
		}
	}

	public virtual IEnumerator Exit()
	{
		if (PlayerPrefs.HasKey("Tutorial"))
		{
			EMTransition.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Application.LoadLevel("Tennis Menu");
		}
		else
		{
			PlayerPrefs.SetInt("Tutorial", 1);
			if (!Exhibition.exhibition)
			{
				EMTransition.gameObject.SetActive(true);
				yield return new WaitForSeconds(0.3f);
				Application.LoadLevel("Tennis Menu 1 Player");
			}
			else
			{
				EMTransition.gameObject.SetActive(true);
				// Each frame the volume moves 1.5 times deltaTime of the way to 0; at 60 fps, from
				// 1.0 it falls below 0.1 after about 91 frames, roughly 1.5 seconds.
				while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f)
				{
					GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
					yield return null;
				}
				UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("audio"));
				Application.LoadLevel("Tennis Menu Exhibition");
			}
		}
	}

	public virtual void Main()
	{
	}
}
