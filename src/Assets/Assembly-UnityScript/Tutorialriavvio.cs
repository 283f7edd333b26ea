/*
 * When an object tagged Ball enters this trigger, clears both Interact hit flags, sets both serve
 * flags, waits 2 seconds and reloads Tennis Help.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tutorialriavvio : MonoBehaviour
{
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.tag == "Ball")
		{
			Interact.colpita0 = false;
			Interact.colpita1 = false;
			Servizio.serve = true;
			Servizio0.serve = true;
			yield return new WaitForSeconds(2);
			Application.LoadLevel("Tennis Help");
		}
	}

	public virtual void Main()
	{
	}
}
