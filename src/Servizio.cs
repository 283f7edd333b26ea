/*
 * Drives the player's serve toss through the static lancio. At 1 it waits for Joystick1 to be
 * pressed once Cameramotion.stopfilm is set, at 2 it throws the ball up on release, and at 3 it
 * waits for Interact.colpita1. Start picks the male or female model from the Player preference and
 * resets the shared serve state, keeping ball gravity, this collider and Charge1 off until the
 * toss. Update starts serve1 every frame, and because lancio has moved on, later runs do not
 * repeat the toss.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Servizio : MonoBehaviour
{
	static public bool prima = true;
	static public bool serve = true;
	
	static public bool up;
	static public int lancio = 1;
	static public bool launch = true;
	public GameObject ball;
	
	
	public GameObject male;
	public GameObject female;
	
	public void Start()
	{
		male = null;
		female = null;
		ball = GameObject.Find("Ball");
		if(PlayerPrefs.HasKey("Player"))
			{
				if(PlayerPrefs.GetInt("Player")== 1)
				male = ((Magliascelta)GameObject.Find("Player1").GetComponentInChildren
	           (typeof(Magliascelta))).gameObject;
				if(PlayerPrefs.GetInt("Player")== 2)
				female = ((Magliasceltafem)GameObject.Find("Player1").GetComponentInChildren
	           (typeof(Magliasceltafem))).gameObject;
			}
		else
		male = ((Magliascelta)GameObject.Find("Player1").GetComponentInChildren
	       (typeof(Magliascelta))).gameObject;
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		serve = true;
		lancio = 1;
		launch = true;
		if(Application.loadedLevelName == "Tennis Help")
			Cameramotion.stopfilm = true;
		if(male != null)
		male.transform.parent.animation["serve"].speed = 1.9f;
		if(female != null)
		female.transform.parent.animation["serve"].speed = 1.9f;
		ball.rigidbody.useGravity = false;
		collider.enabled = false;
		Charge1.tiro = false;
		((CharacterController)GetComponent(typeof(CharacterController))).enabled = false;
	}
	
	public void Update()
	{
		// A new coroutine starts every frame, and most return at once because their lancio checks
		// fail.
		StartCoroutine (serve1());
	}
	
	public IEnumerator serve1()
	{
		if(lancio == 1 && Cameramotion.stopfilm && Joystick1.pressed)
		{
			lancio = 2;
		}

		if(lancio == 2 && !Joystick1.pressed)
		{
			up = true;
			Look.damping = 3;
			// Slows all game time to 0.6 for the serve.
			Time.timeScale = 0.6f;
			GameObject.FindWithTag ("Male00").animation.Play("serve");
			if(Onas.selected == false)
			{
				if(PlayerPrefs.GetInt("Camera") != 0)
				Look.target = GameObject.FindWithTag ("Ball");
				ball.rigidbody.useGravity = true;
				collider.enabled = true;
				ball.rigidbody.velocity = new Vector3(0.2f,6.5f,-0.5f);
				((Charge1)GetComponent(typeof(Charge1))).enabled = true;
				lancio = 3;
			}
			// Here the collider and Charge1 come on 0.85 s of scaled time after the toss. lancio
			// is already 3, so coroutines started in the meantime do not throw again.
			if (Onas.selected == true)
			{
				if(PlayerPrefs.GetInt("Camera") != 0)
				Look.target = GameObject.FindWithTag ("Ball");
				((Charge1)GetComponent(typeof(Charge1))).enabled = false;
				ball.rigidbody.useGravity = true;
				if(launch)
				{
					ball.rigidbody.velocity = new Vector3(0.2f,6.5f,-0.5f);
					launch = false;
				}
				
				lancio = 3;
				yield return new WaitForSeconds(0.85f);
				collider.enabled = true;
				((Charge1)GetComponent(typeof(Charge1))).enabled = true;
			}
		}
		
		if(lancio == 3 && Interact.colpita1)
			{up = false;
			}
	}
}
