/*
 * Pause toggle for the tutorial. Releasing the mouse over this GUI texture freezes time and the
 * ball, saving the ball's velocity, and disables the joystick. It also enables the pause label,
 * play sprite, back and swipe components, and the three panel sprites. The next release reverses
 * each of those steps. Every object is found by tag on each click, so all of them must exist.
 */
using UnityEngine;

[System.Serializable]
public class Stoptutorial : MonoBehaviour{
	private GUITexture gui;
	static public Vector3 velocitapalla;
	public string name1;
	public virtual void Start ()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	public virtual void Update ()
	{
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) {
			// The velocity is saved first because the next line zeroes it, and the resume branch
			// reads it back from velocitapalla.
			if (Time.timeScale == 1) {
				velocitapalla = GameObject.FindWithTag("Ball").rigidbody.velocity;
				GameObject.FindWithTag("Ball").rigidbody.velocity = Vector3.zero;
				Time.timeScale = 0;
				((Joystick1)GameObject.FindWithTag("joystickbutton").GetComponent(typeof(Joystick1))).enabled = false;
				((UILabel)GameObject.FindWithTag("pause").GetComponent(typeof(UILabel))).enabled = true;
				((UISprite)GameObject.FindWithTag("play").GetComponent(typeof(UISprite))).enabled = true;
				((Back)GameObject.FindWithTag("backtutorial").GetComponent(typeof(Back))).enabled = true;
				((Swipeicon)GameObject.FindWithTag("swipe").GetComponent(typeof(Swipeicon))).enabled = true;
				((UISprite)GameObject.FindWithTag("backpannello").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindWithTag("swipepannello").GetComponent(typeof(UISprite))).enabled = true;
				((UISprite)GameObject.FindWithTag("videopannello").GetComponent(typeof(UISprite))).enabled = true;
			}
			else
			{
				// Any scale other than 1 counts as paused here, unlike Stop, which resumes only
				// from exactly 0.
				Time.timeScale = 1;
				((Joystick1)GameObject.FindWithTag("joystickbutton").GetComponent(typeof(Joystick1))).enabled = true;
				((UILabel)GameObject.FindWithTag("pause").GetComponent(typeof(UILabel))).enabled = false;
				((UISprite)GameObject.FindWithTag("play").GetComponent(typeof(UISprite))).enabled = false;
				// This saved velocity is a static field separate from Stop's, so the two pause
				// buttons keep their own copies.
				GameObject.FindWithTag("Ball").rigidbody.velocity = velocitapalla;
				((Back)GameObject.FindWithTag("backtutorial").GetComponent(typeof(Back))).enabled = false;
				((Swipeicon)GameObject.FindWithTag("swipe").GetComponent(typeof(Swipeicon))).enabled = false;
				((UISprite)GameObject.FindWithTag("backpannello").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindWithTag("swipepannello").GetComponent(typeof(UISprite))).enabled = false;
				((UISprite)GameObject.FindWithTag("videopannello").GetComponent(typeof(UISprite))).enabled = false;
			}
		}
	}
	
	public virtual void Main ()
	{
	}
}
