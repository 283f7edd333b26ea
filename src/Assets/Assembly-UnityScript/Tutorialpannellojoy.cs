/*
 * Holds only an integer offj set per instance; no behaviour here.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorialpannellojoy : MonoBehaviour
{
	public int offj;

	public virtual void Main()
	{
	}
}
