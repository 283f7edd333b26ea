// Stand-in for the Energy Bar Toolkit's bar (a Unity asset), which can't be had here: it keeps its value
// within its bounds.
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
	// the power shown on the match's power bar
	public static float valuer;

	public int valueMin = 0;
	public int valueMax = 100;
	public int valueCurrent;

	public void SetValueCurrent(int value)
	{
		valueCurrent = System.Math.Clamp(value, valueMin, valueMax);
	}
}
