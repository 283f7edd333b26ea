/*
 * Holds only an integer offf set per instance; no behaviour here.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorialpannelloswipe : MonoBehaviour
{
	public int offf;

	public virtual void Main()
	{
	}
}
