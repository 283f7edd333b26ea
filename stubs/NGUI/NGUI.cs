// Stand-in for NGUI (the Tasharen Entertainment UI asset), which can't be had here: the widgets the
// scripts use keep their state, and a checkbox flips on a click as NGUI's does.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UICheckbox : MonoBehaviour
{
	public bool startsChecked;
	bool? state;

	/// <summary>
	/// isChecked has no setter here, unlike NGUI's UICheckbox, where setting it changes the state
	/// and notifies listeners.
	/// </summary>
	public bool isChecked { get { return state ?? startsChecked; } }

	void Start() { state = startsChecked; }

	void OnClick() { state = !isChecked; }
}

public static class NGUITools
{
	// the object and its children
	public static void SetActive(GameObject go, bool state)
	{
		if (go == null) return;
		foreach (GameObject member in Host.Family(go)) member.SetActive(state);
	}
}
