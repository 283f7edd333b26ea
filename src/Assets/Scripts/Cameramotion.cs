/*
 * Ends the intro when its animation stops or on a mouse release. It stops the music and animation,
 * enables pause, re-enables the single-player joystick unless Servizio is enabled on Player1, sets
 * stopfilm, plays the crowd, and destroys the intro object and this script.
 */
using UnityEngine;

[System.Serializable]
public class Cameramotion : MonoBehaviour {
public AudioSource intromovie;
public AudioSource crowd;
[System.NonSerialized]
public static bool stopfilm = false;
	public void AfterIntro()
	{
	
    intromovie.Stop();
      GetComponent<Animation>().Stop();
    ((Pause)GameObject.FindGameObjectWithTag("Pause").GetComponent(typeof(Pause))).enabled = true;
    Joystick1.pressed = false;  
    if (!((Servizio)GameObject.FindGameObjectWithTag("Player1").GetComponent(typeof(Servizio))).enabled)
    GameObject.FindGameObjectWithTag("joysticksingle").BroadcastMessage("ToggleJoystick", true);
    stopfilm = true;			
	crowd.Play();
    Destroy(GameObject.Find("EXIntro")); 
    Destroy(this); 
	}

void Update () {
	if (!GetComponent<Animation>().isPlaying) AfterIntro();
    else if (Input.GetMouseButtonUp(0)) AfterIntro();
    }
}
