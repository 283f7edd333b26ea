/*
 * Pause toggle for the match. Releasing the mouse button over this GUI texture saves the ball's
 * velocity in the static velocitapalla, stops the ball, freezes time and shows the scoreboard. A
 * second release restores all of these. Start needs an object named ScorePanel, while ScBoard is
 * optional. name1 comes from the saved Name preference, or is Player 1 if none is saved.
 */
using UnityEngine;

[System.Serializable]
public class Stop : MonoBehaviour{
	private GUITexture gui;
	static public Vector3 velocitapalla;
	public string name1;
	public HUDManager HUDMGR;
	public ScoreBoardBH ScBoard;
	public virtual void Start ()
	{
		HUDMGR = (HUDManager)GameObject.Find("ScorePanel").GetComponent(typeof(HUDManager));
		if (GameObject.Find("ScBoard") != null) ScBoard = (ScoreBoardBH)GameObject.Find("ScBoard").GetComponent(typeof(ScoreBoardBH));
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		if (PlayerPrefs.HasKey("Name")) name1 = PlayerPrefs.GetString("Name"); else name1 = "Player 1";
	}
	
	public virtual void Update ()
	{
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) {
			// Only exact time scales of 1 and 0 are handled, so any other value makes the click do
			// nothing.
			if (Time.timeScale == 1) {
				velocitapalla = GameObject.FindWithTag("Ball").rigidbody.velocity;
				GameObject.FindWithTag("Ball").rigidbody.velocity = Vector3.zero;
				Time.timeScale = 0;
				if (ScBoard) ScBoard.Toggle(true, true);
			}
			else if (Time.timeScale == 0)
			{
				Time.timeScale = 1;
				GameObject.FindWithTag("Ball").rigidbody.velocity = velocitapalla;
				if (ScBoard) ScBoard.Toggle(false, false);
			}
		}
	}
	
	public virtual void Main ()
	{
	}
}
