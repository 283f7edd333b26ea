/*
 * Resets the Interact hit flags and both serve flags when the scene starts, and again 4 seconds
 * after a Ball enters this trigger, just before loading Tennis Help 2.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tutorialriavvio1 : MonoBehaviour
{
	public virtual void Start()
	{
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		Servizio.serve = true;
		Servizio0.serve = true;
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.tag == "Ball")
		{
			yield return new WaitForSeconds(4);
			Interact.colpita0 = false;
			Interact.colpita1 = false;
			Servizio.serve = true;
			Servizio0.serve = true;
			Application.LoadLevel("Tennis Help 2");
		}
	}

	public virtual void Main()
	{
	}
}
