/*
 * Button on a GUITexture: releasing the left mouse button over it shows EMTransition, waits 0.3
 * seconds and loads the Tennis Help 1 scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tutorialbutton2 : MonoBehaviour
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
		EMTransition.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("Tennis Help 1");
	}

	public virtual void Main()
	{
	}
}
