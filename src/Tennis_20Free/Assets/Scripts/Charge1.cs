/*
 * Moves the local player through strokes and serves. It reads stick or JoystickCircle input, picks
 * run, idle and stroke animations, and launches the ball with a computed velocity when the ball is
 * in reach. Awake turns the stat levels stored in PlayerPrefs into modifiers that narrow the
 * random aim spread and shorten the flight time. A return is armed through the static tiro flag
 * and fired from Update when the ball is inside the trigger and close enough. At that moment the
 * shared hit flags, the bounce counters and the AI's predicted bounce point are updated. The wait
 * coroutine then restores movement and clears the stroke state 0.6 s later, which is what lets the
 * next stroke be chosen.
 */
using UnityEngine;
using System.Collections;
		[System.Serializable]
public class Charge1 : MonoBehaviour {
		
		public AudioSource hitsound;
		public AudioSource grunt;
		public AudioSource gruntfem;
		/// <summary>
		/// True while a collider tagged Ball is inside this object's trigger; every return and
		/// serve in Update requires it.
		/// </summary>
		public bool inTrigger;
		
		/// <summary>
		/// Static arm flag for a return: set when the button is pressed while Interact.colpita0 is
		/// set and colpita1 clear, cleared on a hit and by wait(); both stroke selection and the
		/// hit require it.
		/// </summary>
		public static bool tiro;
		
		public JoystickCircle moveTouchPad;
    private Transform myTransform;
    /// <summary>
    /// Stroke type used by the trajectory math: 0 for a groundstroke, 0.8 for a volley chosen with
    /// backward input away from the net, -1.1 for any stroke within 7.5 units of the net. It scales
    /// flight time through 1.2 + volley/6 and shifts the depth of the bounce point.
    /// </summary>
    public float volley;
    /// <summary>
    /// Set when a stroke starts, on a hit and while the Servizio component is enabled; in the axis
    /// input path it keeps the CharacterController off until wait() clears it.
    /// </summary>
    public bool tirato;
    public GameObject netcollider;
    public GameObject ball;
    private CharacterController character;
    /// <summary>
    /// True from stroke start until the follow-through clip plays; while true, Update eases the
    /// player toward the stroke spot with the controller off.
    /// </summary>
    public bool forehand;
    public bool backhand;
    /// <summary>
    /// Static; once a stroke starts it blocks idle clips and any further stroke start until wait()
    /// clears it.
    /// </summary>
    public static bool stopanimation;
    public GameObject male00;
    public GameObject male;
    public GameObject female;
    
    /// <summary>
    /// Raw stat levels from PlayerPrefs and the modifiers Awake derives from them by dividing by
    /// 50, 100, 100 and 200.
    /// </summary>
    public float strength;
    public float strengthmod;
    public float accuracy;
    public float accuracymod;
    public float racpow;
    public float racpowmod;
    public float racacc;
    public float racaccmod;

    /// <summary>
    /// Movement input for this frame. In the JoystickCircle path y is taken as an absolute value,
    /// so absJoyPos.y &lt; 0 never holds there and the backward checks rely on Joystick1.swipeangle
    /// instead.
    /// </summary>
    public Vector2 absJoyPos;
		public Transform spawnTarget;
		/// <summary>
		/// Aim points for returns (object In1) and serves (object InS); the trajectory methods
		/// offset them to get the bounce point.
		/// </summary>
		public 	Transform obiettivotiro;
		public 	Transform obiettivoservizio;
    public float horizontalOffset = 0f;
    public float lob = 1f;
    public Vector3 startingVelocity;
    /// <summary>
    /// Static bounce point of the last computed shot, written by each trajectory method; Update
    /// compares the player's x with it and with posizionepl0 to choose forehand or backhand.
    /// </summary>
    public static Vector3 posizionerimbalzo;
    public static Vector3 posizionepl0;
    public EnergyBar bar;
    

    /// <summary>
    /// Reacts only to colliders tagged Ball, and exit clears the flag, so a hit can fire only while
    /// the ball overlaps this trigger.
    /// </summary>
    void OnTriggerEnter(Collider other){
   if (other.tag == "Ball"){
       inTrigger = true;
      
   }
}

void OnTriggerExit(Collider other){
   if (other.tag == "Ball"){
       inTrigger = false;
      
   }
}
	
	        /// <summary>
	        /// Converts stat levels into modifiers: Strength 50 gives strengthmod 1, Accuracy 50
	        /// gives accuracymod 0.5 and Racacc 100 gives racaccmod 0.5. A missing key reads as 0
	        /// and leaves that modifier at 0.
	        /// </summary>
	        void Awake (){
	        strength = PlayerPrefs.GetInt("Strength");
	        accuracy = PlayerPrefs.GetInt("Accuracy");
	        racpow = PlayerPrefs.GetInt("Racpow");
	        racacc = PlayerPrefs.GetInt("Racacc");
	        
	        strengthmod = strength/50;
	        accuracymod = accuracy/100;
	        racpowmod = racpow/100;
	        racaccmod = racacc/200;
	        
	        // In the help scenes accuracymod + racaccmod = 1.5, so the aim spread
	        // Random.Range(-1.5 + 1.5, 1.5 - 1.5) collapses to 0 and shots land exactly on the
	        // input-driven offset.
	        if(Application.loadedLevelName == "Tennis Help" || Application.loadedLevelName == "Tennis Help 1" || Application.loadedLevelName == "Tennis Help 3"){
	        accuracymod = 1;
	        racaccmod = 0.5f;
	        }
	        // Tennis Help 3 also removes the strength and racket power effects on flight time and
	        // depth.
	        if(Application.loadedLevelName == "Tennis Help 3"){
	        strengthmod = 0;
	        racpowmod = 0;
	        }
	        
	        // Needs an object tagged Powerbar that carries an EnergyBar component in the scene.
	        bar = (EnergyBar)GameObject.FindWithTag("Powerbar").GetComponent("EnergyBar");
	        }
	
	void Start (){
	    // The JoystickCircle pad is looked up only when Sybedex.selected is set, which is the only
	    // case in which Update reads moveTouchPad.
	    if (Sybedex.selected)
      moveTouchPad = (JoystickCircle)GameObject.FindWithTag("joysticksingle").GetComponent(typeof (JoystickCircle));
      
      male00 = GameObject.FindWithTag("Male00");
      ball = GameObject.FindWithTag("Ball");
      netcollider = GameObject.FindWithTag("Net Collider");
      // The second and third AudioSource on this object are the male and female grunts, so the
      // object needs at least three; hitsound is assigned in the inspector.
      grunt = gameObject.GetComponents<AudioSource>()[1];
      gruntfem = gameObject.GetComponents<AudioSource>()[2];
        spawnTarget = ball.transform;
        obiettivotiro = GameObject.Find("In1").transform;
        obiettivoservizio = GameObject.Find("InS").transform;
     
      // Resets the time scale and the static stroke flags, because static fields keep their values
      // across scene loads.
      Time.timeScale = 1;

   
      forehand = false;
      backhand = false;
      tiro = false;
      stopanimation = false;
      myTransform = transform;




      
      // A stored Player of 1 uses the Magliascelta model under Player1, and 2 uses the
      // Magliasceltafem model. With no key the first is used. male00 becomes that model's parent,
      // which holds the animations. Any other stored value leaves male00 as the object tagged
      // Male00.
      if(PlayerPrefs.HasKey("Player")){
      if (PlayerPrefs.GetInt("Player") == 1){
      
      male = ((Magliascelta)GameObject.Find("Player1").GetComponentInChildren(typeof(Magliascelta))).gameObject;
      male00 = male.transform.parent.gameObject;
      }
      if (PlayerPrefs.GetInt("Player") == 2){
      
      female = ((Magliasceltafem)GameObject.Find("Player1").GetComponentInChildren(typeof(Magliasceltafem))).gameObject;
      male00 = female.transform.parent.gameObject;
      }
	  }

	  else {
	  
	  male = ((Magliascelta)GameObject.Find("Player1").GetComponentInChildren(typeof(Magliascelta))).gameObject;
      male00 = male.transform.parent.gameObject;
	  
	  }





	
      // All locomotion and stroke clips go on layer 1. The stroke clips use ClampForever below, so
      // each holds its last frame until another clip is played.
      male00.animation["run"].layer = 1;
      male00.animation["runback"].layer = 1;
      male00.animation["run"].speed = 1;
      male00.animation["runback"].speed = 1;
      male00.animation["idle"].layer = 1;



      male00.animation["forehand1"].layer = 1;
      male00.animation["forehand1"].speed = 1.8f;
      male00.animation["backhand1"].layer = 1;
      male00.animation["forehand2"].layer = 1;
      male00.animation["forehand2"].speed = 1.8f;
      male00.animation["backhand2"].layer = 1;
      male00.animation["backhand2"].speed = 1.2f;
      male00.animation["volleyfor1"].layer = 1;
      male00.animation["volleyback1"].layer = 1;
      male00.animation["volleyfor2"].layer = 1;
      male00.animation["volleyback2"].layer = 1;

      male00.animation["forehand1"].wrapMode = WrapMode.ClampForever;
      male00.animation["backhand1"].wrapMode = WrapMode.ClampForever;
      male00.animation["forehand2"].wrapMode = WrapMode.ClampForever;
      male00.animation["backhand2"].wrapMode = WrapMode.ClampForever;




	}
	
	
	
	/// <summary>
	/// Runs in a fixed order each frame: input, distances, controller state, animations and stroke
	/// choice, easing toward the stroke spot, then return and serve hits.
	/// </summary>
	void Update () {
	    if (character == null)
         character = GetComponent(typeof (CharacterController)) as CharacterController;
      if ( male00 == null )
        male00 = GameObject.FindWithTag("Male00");

    if (!Sybedex.selected)
        absJoyPos = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
   else
        absJoyPos = new Vector2 (JoystickCircle.outputXY.x, Mathf.Abs(JoystickCircle.outputXY.y));
      
      // Diff1 is the distance to the net collider and selects the near-net or baseline stroke
      // rules; Diff2 is the distance to the ball and gates stroke starts and hits.
      float Diff1 = Vector3.Distance(transform.position, netcollider.transform.position);
      float Diff2 = Vector3.Distance(transform.position, ball.transform.position);
      
      // While the serve component is enabled the player counts as having struck, which keeps the
      // controller off in the axis path below.
      if(((Servizio)GetComponent(typeof(Servizio))).enabled == true){
      tirato = true;
      }
      
      // Axis path only: the controller is off while Joystick1 is charging power or after a stroke,
      // so the player stands still.
      if(!Sybedex.selected){
      if(Joystick1.increasing == true)
      character.enabled = false;
      else{
      if(!tirato)
      character.enabled = true;
      else
      if(tirato == true)
      character.enabled = false;
      }
      }

      // The locomotion animations and the stroke selection below all run only while Servizio is
      // disabled and outside the three help scenes.
      if(!((Servizio)GetComponent(typeof(Servizio))).enabled && Application.loadedLevelName != "Tennis Help" && Application.loadedLevelName != "Tennis Help 1" &&  Application.loadedLevelName != "Tennis Help 3"){ 
      
      if(!Sybedex.selected){
      // Forward or sideways input plays run with Look1 off. Backward input plays runback with
      // Look1 on. No input, or a pressed button, falls back to idle unless a stroke is playing.
      if(absJoyPos.y > 0 && character.enabled == true)
      {
      ((Look1)male00.GetComponent(typeof(Look1))).enabled = false;
              male00.animation["run"].speed = 1;

      male00.animation.CrossFade("run");
      
      }
      
     if (absJoyPos.x != 0 && absJoyPos.y >= 0 && character.enabled == true){

              ((Look1)male00.GetComponent(typeof(Look1))).enabled = false;
              male00.animation["run"].speed = 1;


      male00.animation.CrossFade("run");
      
      }
      
     if (absJoyPos.y < 0 && character.enabled == true)
      {	((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      male00.animation.CrossFade("runback");
      
      }
      
     if (absJoyPos.x == 0 && absJoyPos.y == 0 && stopanimation == false)
      {
       ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      male00.animation.CrossFade("idle");

      }
      
      if (stopanimation == false && Joystick1.pressed == true){
         ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      male00.animation.CrossFade("idle");

      }
     
      
}
if (Sybedex.selected == true){
// JoystickCircle path: run speed follows the pad's outputForce, and a stick angle of magnitude
// 2.15 rad (about 123 degrees) or more switches to runback. Input under 0.1 falls to idle when no
// stroke is playing and the button is up.
if(Mathf.Abs(absJoyPos.x) >= 0.1f && character.enabled == true)
{

 ((Look1)male00.GetComponent(typeof(Look1))).enabled = false;


        if (!Sybedex.selected)
            male00.animation["run"].speed = 1;
        else
            male00.animation["run"].speed = moveTouchPad.outputForce;
      male00.animation.CrossFade("run");
      if(moveTouchPad.outputAngleRad <= -2.15f){
       ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      male00.animation.CrossFade("runback");
      }
      
      if(moveTouchPad.outputAngleRad >= 2.15f){
       ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      male00.animation.CrossFade("runback");
      }
      
      
      
      }
      else if(Sybedex.selected == true&& stopanimation == false && Joystick1.pressed == false){
       ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      male00.animation.CrossFade("idle");

      }
}



//##################################
//#                                #
//#	volleythings		#
//#				#
//##################################  



    
if(Diff1 > 7.5){
      // Baseline rule: the split point is the bounce x pushed a further third along the line from
      // posizionepl0, so bounce x 2 and posizionepl0 x -1 give 3. Lower x starts a forehand and
      // higher x a backhand. A stroke starts only within 2 units of the split, with the ball
      // within 4 and tiro armed; exactly at the split, neither starts.
      if(myTransform.position.x < posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3 && stopanimation == false && tiro && Diff2 <= 4 && Mathf.Abs(myTransform.position.x-(posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3)) <=2)
      {

       ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      forehand = true;
      tirato = true;
     
      // Backward stick or swipe picks the volley clip with volley 0.8; otherwise a groundstroke
      // with volley 0.
      if(absJoyPos.y < 0 || Joystick1.swipeangle.y < 0){
      

      male00.animation.Play("volleyfor1");
      

      volley = 0.8f;}
      else{
      male00.animation.Play("forehand1");
      volley = 0;
      }
      
      // Blocks another stroke start until wait() clears it after the hit.
      stopanimation = true;
      
      }

      if(myTransform.position.x > posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3 && stopanimation == false && tiro && Diff2 <= 4 && Mathf.Abs(myTransform.position.x-(posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3)) <=2)
      {
       ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      backhand = true;
      tirato = true;

      
      if(absJoyPos.y < 0 || Joystick1.swipeangle.y < 0){
      male00.animation.Play("volleyback1");
     
      volley = 0.8f;}
      else{
      male00.animation.Play("backhand1");
      volley = 0;
      }
      
      stopanimation = true;
      
      }

      // Second phase: when the ball comes within 3 (forehand) or 2 (backhand), the follow-through
      // clip replaces the first and the flag is cleared, which also ends the easing below. If the
      // ball is already that close, this happens in the same frame as the start.
      if(forehand && Diff2 <= 3){
      ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      if(absJoyPos.y < 0 || Joystick1.swipeangle.y < 0){
      male00.animation.Play("volleyfor2");
	 
      volley = 0.8f;}
      else{
      male00.animation.Play("forehand2");
      volley = 0;
      }
      forehand = false;
      
      }
      
      if(backhand && Diff2 <= 2){
      ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      if(absJoyPos.y < 0 || Joystick1.swipeangle.y<0){
      male00.animation.Play("volleyback2");
      
      volley = 0.8f;}
      else{
      male00.animation.Play("backhand2");
      volley = 0;
      }
      
      backhand = false;
      
      }
      
      
      }
      
      
  // Near the net the split is the bounce x itself, with no distance window. Every stroke is a
  // volley with volley -1.1, which makes the factor 1.2 + volley/6 about 1.02 and shortens the
  // flight.
  if(Diff1 <= 7.5){
      if(myTransform.position.x < posizionerimbalzo.x && stopanimation == false && tiro && Diff2 <= 4)
      {
       ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      forehand = true;
      tirato = true;
      
      male00.animation.Play("volleyfor1");
      
      volley = -1.1f;
      
      stopanimation = true;
      
      }

      if(myTransform.position.x > posizionerimbalzo.x && stopanimation == false && tiro && Diff2 <= 4)
      {
       ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      backhand = true;
      tirato = true;
      
      
      male00.animation.Play("volleyback1");
      
      volley = -1.1f;
      
      stopanimation = true;
      
      }

      if(forehand && Diff2 <= 2){
      ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      male00.animation.Play("volleyfor2");
      
      volley = -1.1f;
      forehand = false;
      
      }
      
      if(backhand && Diff2 <= 2){
      ((Look1)male00.GetComponent(typeof(Look1))).enabled = true;
      male00.animation.Play("volleyback2");
      
      volley = -1.1f;
      backhand = false;
      
      }
      
      
      }
      
      

}


	      // While a stroke is pending, the controller is off and the player eases toward the split
	      // point plus 3 in x and toward the ball's z. The factor deltaTime * 0.5 covers only
	      // about 0.8% of the gap per frame at 60 fps.
	      if(forehand){

        
        character.enabled = false;
        float toMoveX;
				toMoveX = Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3+3, Time.deltaTime * 0.5f);
				Vector3 positionX = myTransform.position;
				positionX.x = toMoveX;
				myTransform.position = positionX;
				
				float toMoveZ;
				toMoveZ = Mathf.Lerp(myTransform.position.z,ball.transform.position.z, Time.deltaTime * 0.5f);
				Vector3 positionZ = myTransform.position;
				positionZ.z = toMoveZ;
				myTransform.position = positionZ;

        }

	      // The backhand eases toward the split point plus 1 instead of plus 3.
	      if(backhand){

        
        character.enabled = false;
       
				float toMoveX = Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3+1, Time.deltaTime * 0.5f);
				Vector3 positionX = myTransform.position;
				positionX.x = toMoveX;
				myTransform.position = positionX;
				
				float toMoveZ = Mathf.Lerp(myTransform.position.z,ball.transform.position.z, Time.deltaTime * 0.5f);
				Vector3 positionZ = myTransform.position;
				positionZ.z = toMoveZ;
				myTransform.position = positionZ;

        }

  //####################################################################
  //#                                                                  #
  //#                            PUNTO                                 #
  //#                                                                  #
  //#                                                                  #
  //####################################################################

      
      if(Joystick1.pressed == true){
      // Arms a return while the button is held with colpita0 set and colpita1 clear. A hit flips
      // both flags, so tiro cannot re-arm until they are flipped back.
      if(!Interact.colpita1 && Interact.colpita0)
      tiro = true;
      }

       if (!Sybedex.selected && inTrigger && tiro){
      // No hit while the player is more than 0.3 ahead of the ball in z, or farther than 1.3 from
      // it; tiro stays armed and the check repeats next frame.
      if (myTransform.position.z - ball.transform.position.z >0.3f)
      { 
      
      
      
      }
      else if (Diff2 > 1.3f)
      { 
     
      }
      else
      {
      Time.timeScale = 1;
      // The old velocity is cleared before the new one is set; the trajectory call also updates
      // posizionerimbalzo and the AI statics.
      ball.rigidbody.velocity = Vector3.zero;
      startingVelocity =   GetTrajectoryVelocitytirojoypad(spawnTarget.position, obiettivotiro.position, lob, Physics.gravity);
      ball.rigidbody.velocity = startingVelocity;
      hitsound.Play();
     Look.damping = 1.5f;
      tirato = true;
      tiro = false;

      // After the hit, the bounce counters reset, colpita1 is set and colpita0 cleared so tiro
      // cannot re-arm, and the serve toss flag is cleared. wait() then restores control after 0.6
      // s.
      Dentro0.rimbalzo = 0;
      Dentro1.rimbalzo = 0;
      DentroS.rimbalzo = 0;
      Interact.colpita1 = true;
      Interact.colpita0 = false;
      Servizio0.lancio = false;
      StartCoroutine(wait());



      

      }
      }

      if (Sybedex.selected == true && inTrigger && tiro){
      if (myTransform.position.z - ball.transform.position.z >0.3f)
      { 
      
      
      
      }
      else if (Diff2 > 1.3f)
      { 
     
      }
      else
      {
      
      ball.rigidbody.velocity = Vector3.zero;
      
      // With the button held, the aim uses the pad's x; on release it uses the swipe's x.
      if(Joystick1.pressed == true){
      
      startingVelocity =   GetTrajectoryVelocitytirojoypad(spawnTarget.position, obiettivotiro.position, lob, Physics.gravity);
    	ball.rigidbody.velocity = startingVelocity;
    	}  
    	
    	if(Joystick1.pressed == false){
    	startingVelocity =   GetTrajectoryVelocitytiroswipe(spawnTarget.position, obiettivotiro.position, lob, Physics.gravity);
    	ball.rigidbody.velocity = startingVelocity;
      
      }  
      
      
      
      hitsound.Play();
     Look.damping = 1.5f;
     // Power and the energy bar are reset only after the trajectory is computed, because those
     // methods read Joystick1.thePower.
     Joystick1.increasing = false;
      Joystick1.thePower=0;
      EnergyBar.valuer=0;
      tirato = true;
      tiro = false;

      Dentro0.rimbalzo = 0;
      Dentro1.rimbalzo = 0;
      DentroS.rimbalzo = 0;
      Interact.colpita1 = true;
      Interact.colpita0 = false;
      Servizio0.lancio = false;
      StartCoroutine(wait());

      

      }
      }
		

		// Serve: fires when Servizio.lancio is 3, the ball is in the trigger and neither colpita
		// flag is set. Unlike the return, there are no distance checks.
		if(!Sybedex.selected && Servizio.lancio == 3 && inTrigger && !Interact.colpita1 && !Interact.colpita0){
      
      ball.rigidbody.velocity = Vector3.zero;

      startingVelocity =   GetTrajectoryVelocityserviziojoypad(spawnTarget.position,obiettivoservizio.position, lob, Physics.gravity);
      ball.rigidbody.velocity = startingVelocity;
			
      
      tirato = true;
      hitsound.Play();
      Time.timeScale = 1;
      Look.damping = 3;
      Dentro0.rimbalzo = 0;
      Dentro1.rimbalzo = 0;
      DentroS.rimbalzo = 0;
      Interact.colpita1 = true;
      Interact.colpita0 = false;
      Servizio0.lancio = false;
      
      
      StartCoroutine(wait());


     
		}
		
		if(Sybedex.selected == true && Servizio.lancio == 3 && inTrigger && !Interact.colpita1 && !Interact.colpita0){
      
      ball.rigidbody.velocity = Vector3.zero;

      startingVelocity =   GetTrajectoryVelocityservizioswipe(spawnTarget.position,obiettivoservizio.position, lob, Physics.gravity);
      ball.rigidbody.velocity = startingVelocity;
			
      
      tirato = true;
      hitsound.Play();
      Time.timeScale = 1;
      Joystick1.increasing = false;
      Joystick1.thePower=0;
      EnergyBar.valuer=0;
      Look.damping = 3;
      tirato = true;

      Dentro0.rimbalzo = 0;
      Dentro1.rimbalzo = 0;
      DentroS.rimbalzo = 0;
      Interact.colpita1 = true;
      Interact.colpita0 = false;
      Servizio0.lancio = false;
      
      
      StartCoroutine(wait());


     
		}
		
		}
		
		/// <summary>
		/// Runs 0.6 s after every hit or serve. It returns movement, clears tirato, tiro and
		/// stopanimation so the next stroke can be chosen, disables Servizio, and re-enables the
		/// joystick (object tagged joysticksingle) and FirstPersonControl.
		/// </summary>
		public IEnumerator wait(){
	    yield return new WaitForSeconds(0.6f);
	    character.enabled = true;
      tirato = false;
      tiro = false;
      stopanimation = false;
      ((Servizio)GetComponent(typeof(Servizio))).enabled = false;
      
      GameObject.FindGameObjectWithTag("joysticksingle").BroadcastMessage("ToggleJoystick",true);
			((FirstPersonControl)GetComponent(typeof(FirstPersonControl))).enabled = true;


	}
	
	/// <summary>
	/// Solves for a launch velocity that reaches the bounce point after about K = (1.2 + volley/6)
	/// * n fixed steps, where n = ceil(T / fixedDeltaTime) and T = 1.1 - thePower/250 -
	/// strengthmod/50 - racpowmod/50 seconds. More power and higher stats mean fewer steps and a
	/// faster shot. With fixedDeltaTime 0.02 and T near 1.1, n is about 55 and K about 66 for a
	/// groundstroke.
	/// </summary>
	public Vector3 GetTrajectoryVelocitytirojoypad(object startingPosition, object targetPosition, object lob,object gravity) {
		float fixedTimestep = Time.fixedDeltaTime;	
		int numFixedTimestepsPerSegment = (int)Mathf.Ceil((1.1f - Joystick1.thePower/250 - strengthmod/50 - racpowmod/50)/fixedTimestep);
        float segmentGainPerTimeStep = 1.2f + volley/6;
        Vector3 segmentCenterOffset = Physics.gravity;
        float startToCenterGainFactor = segmentGainPerTimeStep * numFixedTimestepsPerSegment;
        Vector3 singleTimeGavitationalPull = fixedTimestep * fixedTimestep * segmentCenterOffset;
        
        // Bounce x moves against the pad's x by 3 plus a random spread times 1.6. The spread range
        // shrinks as accuracymod + racaccmod grows: 0.5 + 0.25 gives ±0.75, so a full stick shifts
        // x by 1.8 to 4.2 units. For z, volley * thePower/15 is added and the strength and racket
        // power halves are subtracted; the double minus adds thePower/50 before thePower/25 is
        // taken off.
        posizionerimbalzo = new Vector3(
        			((Vector3)targetPosition).x + -absJoyPos.x*(3+Random.Range(-1.5f+accuracymod+racaccmod, 1.5f-accuracymod-racaccmod)*1.6f),
        			((Vector3)targetPosition).y,
        			((Vector3)targetPosition).z + volley * (Joystick1.thePower/15) - strengthmod/2 - racpowmod/2 - -(Joystick1.thePower/50) - Joystick1.thePower/25
        			);

        // The AI reads the predicted bounce point and the hitter's position from these statics.
        AI.posizionerimbalzo = posizionerimbalzo;

        AI.posizionepl1 = transform.position;

        // After the division below, v = (target - start - (K^2 + K)/2 * dt^2 * g) / (K * dt). This
        // is the discrete-step form of projectile motion: under gravity alone, with velocity
        // updated before position each step, the ball reaches the bounce point after about K
        // steps.
        Vector3 resultVelocity = (((Vector3)startingPosition + (startToCenterGainFactor * startToCenterGainFactor + startToCenterGainFactor) * singleTimeGavitationalPull / 2f) - posizionerimbalzo) * -1f / startToCenterGainFactor;


		// A power of 60 or more plays the grunt for the chosen model; a stored Player value other
		// than 1 or 2 plays none.
		if( Joystick1.thePower >= 60){
if(PlayerPrefs.HasKey("Player")){
      if (PlayerPrefs.GetInt("Player") == 1)
      grunt.Play();
      if (PlayerPrefs.GetInt("Player") == 2)
      gruntfem.Play();
	  }
	
	  else {
	  
	  grunt.Play();
	  
	  }
	  }
	
		// Turns the per-step displacement into units per second.
		resultVelocity /= fixedTimestep;
		return resultVelocity;
		
	}
	
	
	
	
	/// <summary>
	/// Same as the pad version, except that the bounce x is shifted by the swipe's x instead of the
	/// pad's.
	/// </summary>
	public Vector3 GetTrajectoryVelocitytiroswipe(object startingPosition, object targetPosition, object lob,object gravity) {
		float fixedTimestep = Time.fixedDeltaTime;
        int numFixedTimestepsPerSegment = (int)Mathf.Ceil((1.1f - Joystick1.thePower/250 - strengthmod/50 - racpowmod/50)/fixedTimestep);
        float segmentGainPerTimeStep = 1.2f + volley/6;
        Vector3 segmentCenterOffset = Physics.gravity;
        float startToCenterGainFactor = segmentGainPerTimeStep * numFixedTimestepsPerSegment;
        Vector3 singleTimeGavitationalPull = fixedTimestep * fixedTimestep * segmentCenterOffset;
        
        posizionerimbalzo = new Vector3(
        			((Vector3)targetPosition).x + -Joystick1.swipeangle.x*(3+Random.Range(-1.5f+accuracymod+racaccmod, 1.5f-accuracymod-racaccmod)*1.6f),
        			((Vector3)targetPosition).y,
        			((Vector3)targetPosition).z + volley * (Joystick1.thePower/15) - strengthmod/2 - racpowmod/2 - -(Joystick1.thePower/50) - Joystick1.thePower/25
        			);

        AI.posizionerimbalzo = posizionerimbalzo;

        AI.posizionepl1 = transform.position;

        Vector3 resultVelocity = (((Vector3)startingPosition + (startToCenterGainFactor * startToCenterGainFactor + startToCenterGainFactor) * singleTimeGavitationalPull / 2f) - posizionerimbalzo) * -1f / startToCenterGainFactor;


		if( Joystick1.thePower >= 60){
if(PlayerPrefs.HasKey("Player")){
      if (PlayerPrefs.GetInt("Player") == 1)
      grunt.Play();
      if (PlayerPrefs.GetInt("Player") == 2)
      gruntfem.Play();
	  }
	
	  else {
	  
	  grunt.Play();
	  
	  }
}
	
		resultVelocity /= fixedTimestep;
		return resultVelocity;
		
	}
	
	
	
	/// <summary>
	/// Serve timing is fixed at ceil(0.6 / fixedDeltaTime) steps, about 30 at 0.02, times 1.2. That
	/// gives roughly 0.72 s of flight whatever the power.
	/// </summary>
	public Vector3 GetTrajectoryVelocityserviziojoypad(object startingPosition, object targetPosition, object lob,object gravity) {
		float fixedTimestep = Time.fixedDeltaTime;
        int numFixedTimestepsPerSegment = (int)Mathf.Ceil(0.6f/fixedTimestep);
        float segmentGainPerTimeStep = 1.2f;
        Vector3 segmentCenterOffset = Physics.gravity;
        float startToCenterGainFactor = segmentGainPerTimeStep * numFixedTimestepsPerSegment;
        Vector3 singleTimeGavitationalPull = fixedTimestep * fixedTimestep * segmentCenterOffset;
        
        // Serve bounce x gets the random spread plus 1.5 units against the pad's x. z is reduced
        // by strengthmod/2 + racpowmod/2 + 1.5, for example 2.5 with both modifiers at 1.
        posizionerimbalzo = new Vector3(
        			((Vector3)targetPosition).x + Random.Range(-1.5f+accuracymod+racaccmod, 1.5f-accuracymod-racaccmod) + -absJoyPos.x*1.5f,
        			((Vector3)targetPosition).y,
        			((Vector3)targetPosition).z - strengthmod/2 - racpowmod/2 - 1.5f
        			);

        AI.posizionerimbalzo = posizionerimbalzo;

        AI.posizionepl1 = transform.position;

        Vector3 resultVelocity = (((Vector3)startingPosition + (startToCenterGainFactor * startToCenterGainFactor + startToCenterGainFactor) * singleTimeGavitationalPull / 2f) - posizionerimbalzo) * -1f / startToCenterGainFactor;


		resultVelocity /= fixedTimestep;
		return resultVelocity;
		
	}
	
	
	
	/// <summary>
	/// Swipe serve: same timing, but the swipe's x is scaled by 2.5 instead of 1.5.
	/// </summary>
	public Vector3 GetTrajectoryVelocityservizioswipe(object startingPosition, object targetPosition, object lob,object gravity) {
		float fixedTimestep = Time.fixedDeltaTime;
        int numFixedTimestepsPerSegment = (int)Mathf.Ceil(0.6f/fixedTimestep);
        float segmentGainPerTimeStep = 1.2f;
        Vector3 segmentCenterOffset = Physics.gravity;
        float startToCenterGainFactor = segmentGainPerTimeStep * numFixedTimestepsPerSegment;
        Vector3 singleTimeGavitationalPull = fixedTimestep * fixedTimestep * segmentCenterOffset;
        
        posizionerimbalzo = new Vector3(
        			((Vector3)targetPosition).x + Random.Range(-1.5f+accuracymod+racaccmod, 1.5f-accuracymod-racaccmod) + -Joystick1.swipeangle.x*2.5f,
        			((Vector3)targetPosition).y,
        			((Vector3)targetPosition).z - strengthmod/2 - racpowmod/2 - 1.5f
        			);

        AI.posizionerimbalzo = posizionerimbalzo;

        AI.posizionepl1 = transform.position;

        Vector3 resultVelocity = (((Vector3)startingPosition + (startToCenterGainFactor * startToCenterGainFactor + startToCenterGainFactor) * singleTimeGavitationalPull / 2f) - posizionerimbalzo) * -1f / startToCenterGainFactor;


		resultVelocity /= fixedTimestep;
		return resultVelocity;
		
	}
}
