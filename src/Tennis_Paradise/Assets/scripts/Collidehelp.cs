/*
 * Counts how many times the ball enters this object's trigger, and after two entries runs a
 * coroutine that either moves on through a chain of tutorial levels or resets the current level
 * for another try. Update checks the loaded level name every frame and starts the coroutine. The
 * counter and the three birillo flags are static, so other scripts share them and they keep their
 * values across level loads. When all three flags are true, the coroutine clears them, shows a HUD
 * message, turns on the transition object and loads the next level. Otherwise it puts the players,
 * the ball and the serve state back to where a serve starts.
 */
using UnityEngine;
using System.Collections;

public class Collidehelp : MonoBehaviour{
    /// <summary>
    /// Shared bounce counter, raised by OnTriggerEnter. It is only cleared by explicit assignments
    /// in Update and loadscene, never by a level load.
    /// </summary>
    public static int rimbalzo     	= 0;

    public GameObject EMTransition;
    public GameObject player0;
    public GameObject player1;
    public GameObject ball;
    
    /// <summary>
    /// When all three are true, loadscene takes the advance branch. They are set false there before
    /// the next level loads, so that level starts with none of them set.
    /// </summary>
    public static bool birillo1 		= false;
    public static bool birillo2 		= false;
    public static bool birillo3 		= false;
    
    public HUDManager HUDMGR;
    
    /// <summary>
    /// Replaces any values assigned in the Inspector with lookups by object name. If a name is not
    /// in the scene, the field is null and later access to it throws.
    /// </summary>
    public void Awake(){
        player0 = GameObject.Find("Player0");
        player1 = GameObject.Find("Player1");
        ball = GameObject.Find("Ball");
    }
        
    /// <summary>
    /// Only colliders tagged Ball count. Each entry adds one, so a ball that leaves and enters
    /// again counts twice.
    /// </summary>
    void OnTriggerEnter(Collider other){
        if(other.tag == "Ball"){
            rimbalzo += 1;
        }
    }
    
    void Update () {
        // In the first two tutorial levels the player cannot move while the counter is at most
        // two. This is applied again every frame instead of once.
        if ((Application.loadedLevelName == "Tennis Help" || Application.loadedLevelName == "Tennis Help 1") && rimbalzo <= 2){
            player1.GetComponent<FirstPersonControl>().enabled = false;  
            player1.GetComponent<CharacterController>().enabled = false;

        }

        // In the third tutorial level the opponent goes idle and its AI is turned off after the
        // first bounce, or once Interact.colpita1 is set.
        if(Application.loadedLevelName == "Tennis Help 3"){ 
            if(rimbalzo == 1){
                GameObject.FindWithTag("Male01").animation.Play("idle");
                GameObject.FindWithTag("Player0").GetComponent<AI>().enabled = false;
            }

            if(Interact.colpita1 == true){
                GameObject.FindWithTag("Male01").animation.Play("idle");
                GameObject.FindWithTag("Player0").GetComponent<AI>().enabled = false;
            }
        }
        
        // Example: the first trigger entry sets the counter to 1, and the second sets it to 2,
        // which starts the coroutine. The counter is zeroed in the same frame so that the next
        // Update does not start a second coroutine.
        if(rimbalzo >= 2){  
            StartCoroutine(loadscene());
            rimbalzo = 0;
        }
    }
    
    /// <summary>
    /// Looks up the HUD manager on every call and stops the ball first, whatever the level. Each
    /// level block is chosen by the current level name.
    /// </summary>
    IEnumerator loadscene(){           
        //for tutorial1
        HUDMGR = GameObject.Find("ScorePanel").GetComponent<HUDManager>();
        ball.rigidbody.velocity = Vector3.zero;
        
        // Level order: Tennis Help, then Tennis Help 1, then Tennis Help 3, then Tennis Menu.
        if(Application.loadedLevelName == "Tennis Help"){ 
        
				Interact.colpita0 = false;
				Interact.colpita1 = false;
				Servizio.serve = true;

            if((birillo1 == true)&&(birillo2 == true)&&(birillo3 == true)){
                GameObject.FindGameObjectWithTag("joystickbutton").GetComponent<Joystick1>().enabled = false;
                
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                
                Servizio.lancio = 1;
                Servizio.launch = true;
                
                birillo1 = false;
                birillo2 = false;
                birillo3 = false;
                
                HUDMGR.ShowGREAT();
                
                // The two-second wait leaves the message on screen. The transition object runs for
                // 0.3 seconds before the level changes.
                yield return new WaitForSeconds(2);
                EMTransition.gameObject.SetActive(true);
                yield return new WaitForSeconds(0.3f);
                Application.LoadLevel("Tennis Help 1");
            }else{
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                Servizio.lancio = 1;
                Servizio.launch = true;
                
                GameObject.FindWithTag("Male00").animation.Stop();
                
                player1.GetComponent<Charge1>().enabled = false;
                player1.GetComponent<Servizio>().enabled = true;                
                player1.GetComponent<FirstPersonControl>().enabled = false;
                player1.GetComponent<CharacterController>().enabled = false;
                
                Cameramotion.stopfilm = true;
                Joystick1.pressed = false;
                GameObject.FindWithTag("Pause").GetComponent<Pause>().Changecameraview();
                // Positions are local and fixed per level. Here x is 1944 for the player and
                // 1943.706 for the ball, so the ball sits about 0.3 units beside the player.
                player1.transform.localPosition =  new Vector3(1944f,75f,2175.77f);
                ball.transform.localPosition =  new Vector3(1943.706f,74.84f,2175.5f);
                GameObject.FindWithTag("Male00").animation.Play("inizio");
                player1.transform.localRotation = Quaternion.Euler(0, 180, 0); 
                GameObject.FindWithTag("Male00").transform.localRotation = Quaternion.Euler(0,0,0);
                // With gravity off and zero velocity, the ball stays in place at the serve spot
                // until the serve logic moves it.
                ball.rigidbody.useGravity = false;
                ball.rigidbody.velocity = Vector3.zero;
                rimbalzo = 0;
            }
        }
        
        // Same structure as the first level. The serve spot moves to x 1946.5, and the advance
        // branch does not set lancio or launch.
        if(Application.loadedLevelName == "Tennis Help 1"){
            Interact.colpita0 = false;
            Interact.colpita1 = false;
            Servizio.serve = true;

            if((birillo1 == true)&&(birillo2 == true)&&(birillo3 == true)){
                GameObject.FindGameObjectWithTag("joystickbutton").GetComponent<Joystick1>().enabled = false;
                
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                
                birillo1 = false;
                birillo2 = false;
                birillo3 = false;
                
                HUDMGR.ShowGREAT();
                
                yield return new WaitForSeconds(2);
                EMTransition.gameObject.SetActive(true);
                yield return new WaitForSeconds(0.3f);
                Application.LoadLevel("Tennis Help 3");
            }else{
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                Servizio.lancio = 1;
                Servizio.launch = true;
                
                GameObject.FindWithTag("Male00").animation.Stop();
                
                player1.GetComponent<Charge1>().enabled = false;
                player1.GetComponent<Servizio>().enabled = true;                
                player1.GetComponent<FirstPersonControl>().enabled = false;
                player1.GetComponent<CharacterController>().enabled = false;
                
                Cameramotion.stopfilm = true;
                Joystick1.pressed = false;
                GameObject.FindWithTag("Pause").GetComponent<Pause>().Changecameraview();
                player1.transform.localPosition =  new Vector3(1946.5f,75f,2175.8f);
                ball.transform.localPosition =  new Vector3(1946.2f,74.84f,2175.5f);
                GameObject.FindWithTag("Male00").animation.Play("inizio");
                player1.transform.localRotation = Quaternion.Euler(0, 180, 0); 
                GameObject.FindWithTag("Male00").transform.localRotation = Quaternion.Euler(0,0,0);
                ball.rigidbody.useGravity = false;
                ball.rigidbody.velocity = Vector3.zero;
                rimbalzo = 0;
            }
        }
        
        // Final tutorial level, where player0 serves instead of the player.
        if(Application.loadedLevelName == "Tennis Help 3"){
            Interact.colpita0 = false;
            Interact.colpita1 = false;
            Servizio.serve = true;


            if((birillo1 == true)&&(birillo2 == true)&&(birillo3 == true)){
                GameObject.FindGameObjectWithTag("joystickbutton").GetComponent<Joystick1>().enabled = false;
                
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                 
                birillo1 = false;
                birillo2 = false;
                birillo3 = false;
                
                HUDMGR.ShowGREAT();
                
                yield return new WaitForSeconds(2);
                EMTransition.gameObject.SetActive(true);
                yield return new WaitForSeconds(0.3f);
                // Stores tutorial completion under the Tutorial key and sets the Exhibition flag
                // before returning to the menu.
                PlayerPrefs.SetInt("Tutorial",1);
                Exhibition.exhibition = true;
                Application.LoadLevel("Tennis Menu");
            }else{
                // Retry here puts both players and the ball at the opponent's serve spot. The
                // ball's z of 2152.052 is next to player0's 2150.819, not next to player1.
                Interact.colpita0 = false;
                Interact.colpita1 = false;
            	
                GameObject.FindWithTag("Male00").animation.Stop();
            	Cameramotion.stopfilm = true;
                GameObject.FindWithTag("Pause").GetComponent<Pause>().Changecameraview();
                player1.transform.localPosition =  new Vector3(1945.1f,75f,2175.8f);
                player0.transform.localPosition =  new Vector3(1945.1f,75f,2150.819f);
                player0.transform.localRotation = Quaternion.Euler(0, 180, 0);
                ball.transform.localPosition =  new Vector3(1945.38f,74.8f,2152.052f);
                GameObject.FindWithTag("Male00").animation.Stop();
                GameObject.FindWithTag("Male00").animation.Play("idle");
                GameObject.FindWithTag("Male01").animation.Stop();
                GameObject.FindWithTag("Male01").animation.Play("inizio");
                player1.transform.localRotation = Quaternion.Euler(0, 180, 0); 
                GameObject.FindWithTag("Male00").transform.localRotation = Quaternion.Euler(0,0,0);
                ball.rigidbody.useGravity = false;
                ball.rigidbody.velocity = Vector3.zero;
                rimbalzo = 0;
                // The other trigger script keeps its own static counter. It is cleared too, so
                // that neither script counts bounces left over from the last rally.
                Collidehelp1.rimbalzo = 0;
                
                Servizio0.launch = true;
                Servizio0.lancio = true;
                
                // Turns the opponent AI back on and starts its serve coroutine. Player movement
                // and shot state are switched back on so that the player can return the serve.
                GameObject.FindWithTag("Player0").GetComponent<AI>().enabled = true;
                StartCoroutine(GameObject.FindWithTag("Player0").GetComponent<Servizio0>().Serve0());
                player1.GetComponent<FirstPersonControl>().enabled = true;  
                player1.GetComponent<CharacterController>().enabled = true;

                Charge1.stopanimation = false;
                Charge1.tiro = true;
            }    
        }         

        // In these four serve levels both player colliders are turned off. This only happens when
        // the coroutine runs, that is, after two bounces.
        if(Application.loadedLevelName == "Tennis Single Serve1p"){
            player0.collider.enabled = false;
            player1.collider.enabled = false;
        }     
                
        if(Application.loadedLevelName == "Tennis Single Serve1ps"){
            player0.collider.enabled = false;
            player1.collider.enabled = false;
        }  
                
        if(Application.loadedLevelName == "Tennis Single Serve0p"){
            player0.collider.enabled = false;
            player1.collider.enabled = false;
        }  
                
        if(Application.loadedLevelName == "Tennis Single Serve0ps"){
            player0.collider.enabled = false;
            player1.collider.enabled = false;
        }      
    }
}
