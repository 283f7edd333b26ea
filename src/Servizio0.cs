/*
 * Starts the other side's serve toss in the scenes Tennis Help 3, Tennis Single Serve0p and Tennis
 * Single Serve0ps; in Tennis Single Serve1p and Serve1ps it only clears lancio.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Servizio0 : MonoBehaviour
{
	static public bool lancio;
	static public bool prima = true;
	static public bool serve = true;
	
	public GameObject male;
	public GameObject female;
	public GameObject ball;
	static public bool launch = true;
	
	public void Start()
	{
		if(Application.loadedLevelName == "Tennis Help 3")
		{
			serve = true;
			lancio = true;
			StartCoroutine (Serve0());
		}

		if(Application.loadedLevelName == "Tennis Single Serve0p")
		{
			
			lancio = true;
			StartCoroutine (Serve0());
		}
		
		if(Application.loadedLevelName == "Tennis Single Serve0ps")
		{
			
			lancio = true;
			StartCoroutine (Serve0());
		}
		
		if(Application.loadedLevelName == "Tennis Single Serve1p")//meglio cosi perché non sincronizzare le animazioni e lascia tempo per leggere
			lancio = false;
		if(Application.loadedLevelName == "Tennis Single Serve1ps")
			lancio = false;
	}
	
	/// <summary>
	/// Plays the serve animation and holds the ball without gravity for 0.3 s. Only while launch is
	/// true, it then throws the ball straight up at 8.5 and widens the collider to radius 2. The
	/// collider is enabled 0.3 s later and shrunk to 1.5 after 2 s more.
	/// </summary>
	public IEnumerator Serve0()
	{
		if(male != null)
			male.animation.Play("serve");
		if(female != null)
			female.animation.Play("serve");
		ball.rigidbody.useGravity = false;
		collider.enabled = false;
		yield return new WaitForSeconds(0.3f);
		ball.rigidbody.useGravity = true;
		if(launch)
		{
			ball.rigidbody.velocity = Vector3.zero;
			ball.rigidbody.velocity = new Vector3(0f,8.5f,0f);
			launch = false;
			((SphereCollider)collider).radius = 2f;
		}
		
		yield return new WaitForSeconds(0.3f);
		collider.enabled = true;
		yield return new WaitForSeconds(2);
		((SphereCollider)collider).radius = 1.5f;
	}
}
