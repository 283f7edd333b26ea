/// <summary>
/// Drives the computer tennis opponent each frame. It chases the incoming ball, picks and plays
/// stroke clips, and when the ball enters its trigger it launches the ball back with a computed
/// velocity. It reads shared static state from other classes: Interact hit flags, Round.turno,
/// Labeldifficulty.difficulty, Servizio0 serve flags and Dentro1 bounce count. It also reads its
/// own static bounce and opponent positions. A corsa method for the difficulty slides it sideways
/// while z eases toward the ball, and after it hits it drifts back toward cube. tiro and servizio
/// aim, compute a velocity with the matching GetTrajectoryVelocity method, then reset bounce
/// counters and swap the hit flags.
/// </summary>
[System.Serializable]
public class AI
  : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Grunt sound for a returned shot, used when the Player preference is 1 or absent.
    /// </summary>
    public UnityEngine.AudioSource grunt;

    /// <summary>
    /// Grunt sound used instead of grunt when the Player preference is 2.
    /// </summary>
    public UnityEngine.AudioSource gruntfem;

    private UnityEngine.Vector3 velocity;

    public int rotationSpeed;

    private UnityEngine.Transform myTransform;

    [System.NonSerialized]
    public static bool inTrigger = false;

    /// <summary>
    /// Added to the z of obiettivotiro when aiming a return; rerolled in tiro from a range that
    /// rises with round and difficulty.
    /// </summary>
    public float powerAI;

    /// <summary>
    /// Added to the x of obiettivotiro when aiming a return; rerolled in tiro from a symmetric
    /// range that widens with round and difficulty.
    /// </summary>
    public float precisionAI;

    /// <summary>
    /// Starts true, so the recovery branch in Update stays off until the chase branch has run once
    /// and cleared it.
    /// </summary>
    public bool risposta = true;

    /// <summary>
    /// forehand and backhand are set after the first bounce on Dentro1 and cleared when
    /// Interact.colpita1 is set; whichever is set first blocks the other.
    /// </summary>
    public bool forehand;

    public bool backhand;

    public bool prepare;

    /// <summary>
    /// The ball: its position drives chasing and swing timing, and tiro and servizio overwrite its
    /// rigidbody velocity.
    /// </summary>
    public UnityEngine.GameObject target;

    /// <summary>
    /// Character whose Animation component is driven; filled in Start from the Player0 hierarchy
    /// when not assigned.
    /// </summary>
    public UnityEngine.GameObject Male01;

    public UnityEngine.GameObject male;

    public UnityEngine.GameObject female;

    /// <summary>
    /// Point the AI drifts back toward after it has hit the ball.
    /// </summary>
    public UnityEngine.GameObject cube;

    [System.NonSerialized]
    public static UnityEngine.Vector3 posizionerimbalzo;

    [System.NonSerialized]
    public static UnityEngine.Vector3 posizionepl1;

    /// <summary>
    /// Direction for the Slerp rotations, flattened to y = 0 so the character only turns about the
    /// vertical axis.
    /// </summary>
    public UnityEngine.Vector3 lookPos;

    /// <summary>
    /// Set by a corsa method once within one unit of its x target; makes the run clip play at 0.7
    /// instead of 1.0.
    /// </summary>
    public bool speedrunslow;

    /// <summary>
    /// Start point passed to both trajectory methods.
    /// </summary>
    public UnityEngine.Transform spawnTarget;

    /// <summary>
    /// Base aim point for returns, shifted by precisionAI and powerAI.
    /// </summary>
    public UnityEngine.Transform obiettivotiro;

    /// <summary>
    /// Base aim point for serves, shifted by a random x and by 2 on z.
    /// </summary>
    public UnityEngine.Transform obiettivoservizio;

    public float horizontalOffset;

    public float lob = 1.0f;

    /// <summary>
    /// Last velocity computed by tiro or servizio and assigned to the ball.
    /// </summary>
    public UnityEngine.Vector3 startingVelocity;

    /// <summary>
    /// Only colliders tagged Ball change inTrigger; other objects entering or leaving are ignored.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.tag == "Ball")
            inTrigger = true;
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.tag == "Ball")
            inTrigger = false;
    }

    public virtual void Start()
    {
        // Male01 is resolved only when not set in the Inspector: Player preference 1 takes the
        // Maglia under Player0, 2 takes Magliafem, and Male01 becomes that object's parent;
        // without the preference it falls back to the male field.
        if (this.Male01 == null)
            if (UnityEngine.PlayerPrefs.HasKey("Player"))
            {
                if (UnityEngine.PlayerPrefs.GetInt("Player") == 1)
                {
                    this.male = ((Maglia)(UnityEngine.GameObject.Find("Player0").GetComponentInChildren(typeof(Maglia)))).gameObject;
                    this.Male01 = this.male.transform.parent.gameObject;
                }
                if (UnityEngine.PlayerPrefs.GetInt("Player") == 2)
                {
                    this.female = ((Magliafem)(UnityEngine.GameObject.Find("Player0").GetComponentInChildren(typeof(Magliafem)))).gameObject;
                    this.Male01 = this.female.transform.parent.gameObject;
                }
            }
            else
            {
                UnityEngine.Debug.Log("We don't have the player key!");
                this.Male01 = this.male;
            }
        // A saved difficulty overrides the static Labeldifficulty.difficulty, which Update, the
        // corsa choice and tiro all branch on.
        if (UnityEngine.PlayerPrefs.HasKey("Difficulty"))
            Labeldifficulty.difficulty = UnityEngine.PlayerPrefs.GetInt("Difficulty");
        myTransform = this.transform;
        // esultanza goes on layer 2 so it blends over the strokes, run and idle clips on layer 1;
        // both forehand clips play at 1.8 times speed.
        this.Male01.animation["esultanza"].layer = 2;
        this.Male01.animation["forehand1"].layer = 1;
        this.Male01.animation["forehand1"].speed = 1.8f;
        this.Male01.animation["backhand1"].layer = 1;
        this.Male01.animation["forehand2"].layer = 1;
        this.Male01.animation["forehand2"].speed = 1.8f;
        this.Male01.animation["backhand2"].layer = 1;
        this.Male01.animation["run"].speed = 1.0f;
        this.Male01.animation["runback"].layer = 1;
        this.Male01.animation["run"].layer = 1;
        this.Male01.animation["idle"].layer = 1;
    }

    public virtual void Update()
    {
        // Ball-to-AI distance, used further down to start the second stroke phase once the ball is
        // within 3 units.
        float distance = UnityEngine.Vector3.Distance(this.target.transform.position, this.transform.position);
        // When the ball's z is at or below this object's z minus one, the fermo clip is
        // cross-faded in.
        if (!(this.target.transform.position.z > this.transform.position.z - 1))
            this.Male01.animation.CrossFade("fermo");
        // The three difficulty blocks differ only in which corsa method runs and in the recovery
        // Lerp rate (0.3, 0.4 or 0.5 times deltaTime).
        if (Labeldifficulty.difficulty == 0)
        {
            // Chase branch: the player has hit (colpita1) and the AI has not, the ball is not
            // behind on z, and the DentroS component on the InS object is disabled.
            if (!Interact.colpita0 && Interact.colpita1
                && !(this.target.transform.position.z < this.transform.position.z) && !((DentroS)(UnityEngine.GameObject.FindWithTag("InS").GetComponent(typeof(DentroS)))).enabled)
            {
                // Sideways chasing runs only for rounds 1 to 5; any other Round.turno leaves x
                // alone while z still eases below.
                if (Round.turno == 1)
                    corsa0();
                if (Round.turno == 2)
                    corsa0();
                if (Round.turno == 3)
                    corsa0();
                if (Round.turno == 4)
                    corsa0();
                if (Round.turno == 5)
                    corsa0();
                // A 0.15·deltaTime Lerp fraction closes only a small share of the z gap per frame,
                // about 0.25% at 60 fps.
                float newz = UnityEngine.Mathf.Lerp(myTransform.position.z, this.target.transform.position.z, UnityEngine.Time.deltaTime * 0.15f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.z = newz;
                this.myTransform.position = newpos;
                // Records that a chase happened, which enables the recovery branch after the AI's
                // own hit.
                risposta = false;
            }
            else if (Interact.colpita0 && !this.risposta)
            {
                // Recovery after the AI has hit: runback is cross-faded only when no clip is
                // playing, so it never cuts a stroke short.
                if (!this.Male01.animation.isPlaying)
                    this.Male01.animation.CrossFade("runback");
                // lookPos points from the ball to the AI, so the Slerp turns the character away
                // from the ball while it backs off.
                this.lookPos = -target.transform.position + this.transform.position;
                this.lookPos.y = 0;
                this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(lookPos), UnityEngine.Time.deltaTime * 5);
                // x and z ease toward cube in two steps; z is computed from the position already
                // updated on x.
                float newx = UnityEngine.Mathf.Lerp(myTransform.position.x, this.cube.transform.position.x, UnityEngine.Time.deltaTime * 0.3f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
                float newz = UnityEngine.Mathf.Lerp(myTransform.position.z, this.cube.transform.position.z, UnityEngine.Time.deltaTime * 0.3f);
                UnityEngine.Vector3 newpos2 = myTransform.position;
                newpos2.z = newz;
                this.myTransform.position = newpos2;
            }
        }
        if (Labeldifficulty.difficulty == 1)
        {
            if (!Interact.colpita0 && Interact.colpita1
                && !(this.target.transform.position.z < this.transform.position.z) && !((DentroS)(UnityEngine.GameObject.FindWithTag("InS").GetComponent(typeof(DentroS)))).enabled)
            {
                if (Round.turno == 1)
                    corsa1();
                if (Round.turno == 2)
                    corsa1();
                if (Round.turno == 3)
                    corsa1();
                if (Round.turno == 4)
                    corsa1();
                if (Round.turno == 5)
                    corsa1();
                float newz = UnityEngine.Mathf.Lerp(myTransform.position.z, this.target.transform.position.z, UnityEngine.Time.deltaTime * 0.15f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.z = newz;
                this.myTransform.position = newpos;
                risposta = false;
            }
            else if (Interact.colpita0 && !this.risposta)
            {
                if (!this.Male01.animation.isPlaying)
                    this.Male01.animation.CrossFade("runback");
                this.lookPos = -target.transform.position + this.transform.position;
                this.lookPos.y = 0;
                this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(lookPos), UnityEngine.Time.deltaTime * 5);
                // Recovery at this difficulty moves at 0.4·deltaTime per frame.
                float newx = UnityEngine.Mathf.Lerp(myTransform.position.x, this.cube.transform.position.x, UnityEngine.Time.deltaTime * 0.4f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
                float newz = UnityEngine.Mathf.Lerp(myTransform.position.z, this.cube.transform.position.z, UnityEngine.Time.deltaTime * 0.4f);
                UnityEngine.Vector3 newpos2 = myTransform.position;
                newpos2.z = newz;
                this.myTransform.position = newpos2;
            }
        }
        if (Labeldifficulty.difficulty == 2)
        {
            if (!Interact.colpita0 && Interact.colpita1
                && !(this.target.transform.position.z < this.transform.position.z) && !((DentroS)(UnityEngine.GameObject.FindWithTag("InS").GetComponent(typeof(DentroS)))).enabled)
            {
                if (Round.turno == 1)
                    corsa2();
                if (Round.turno == 2)
                    corsa2();
                if (Round.turno == 3)
                    corsa2();
                if (Round.turno == 4)
                    corsa2();
                if (Round.turno == 5)
                    corsa2();
                float newz = UnityEngine.Mathf.Lerp(myTransform.position.z, this.target.transform.position.z, UnityEngine.Time.deltaTime * 0.15f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.z = newz;
                this.myTransform.position = newpos;
                risposta = false;
            }
            else if (Interact.colpita0 && !this.risposta)
            {
                if (!this.Male01.animation.isPlaying)
                    this.Male01.animation.CrossFade("runback");
                this.lookPos = -target.transform.position + this.transform.position;
                this.lookPos.y = 0;
                this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(lookPos), UnityEngine.Time.deltaTime * 5);
                // Recovery at this difficulty moves at 0.5·deltaTime per frame.
                float newx = UnityEngine.Mathf.Lerp(myTransform.position.x, this.cube.transform.position.x, UnityEngine.Time.deltaTime * 0.5f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
                float newz = UnityEngine.Mathf.Lerp(myTransform.position.z, this.cube.transform.position.z, UnityEngine.Time.deltaTime * 0.5f);
                UnityEngine.Vector3 newpos2 = myTransform.position;
                newpos2.z = newz;
                this.myTransform.position = newpos2;
            }
        }
        // Serve during a toss (Servizio0.lancio), a normal return otherwise; servizio sets
        // colpita0, so the tiro check right after cannot also fire in the same frame.
        if (inTrigger && Servizio0.lancio && !Interact.colpita0)
            servizio();
        if (inTrigger && !Servizio0.lancio && !Interact.colpita0)
            tiro();
        // Once the player has hit, the trigger sphere grows to a radius of 1.5, widening the zone
        // in which inTrigger can become true.
        if (Interact.colpita1)
            ((UnityEngine.SphereCollider)(this.GetComponent(typeof(UnityEngine.SphereCollider)))).radius = 1.5f;
        // While the player's shot is in flight outside a serve, the character turns along the
        // direction from posizionerimbalzo to itself and plays the run clip.
        if (Interact.colpita1 && !Servizio0.lancio && !((DentroS)(UnityEngine.GameObject.FindWithTag("InS").GetComponent(typeof(DentroS)))).enabled)
        {
            lookPos = -posizionerimbalzo + this.transform.position;
            lookPos.y = 0;
            this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(lookPos), UnityEngine.Time.deltaTime * 5);

            // speedrunslow is set by corsa within one unit of the x target, slowing the run clip
            // as the AI arrives.
            if (speedrunslow)
                this.Male01.animation["run"].speed = 0.7f;
            else
                this.Male01.animation["run"].speed = 1.0f;
            this.Male01.animation.CrossFade("run");
        }
        // After the first bounce on Dentro1, an x target at or above this object's x gives
        // forehand and at or below gives backhand; on a tie forehand is set first and blocks
        // backhand.
        if (!Servizio0.lancio && Dentro1.rimbalzo == 1 && !this.backhand)
            if (!(posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3) < this.transform.position.x))
            {
                this.forehand = true;
                this.Male01.animation.CrossFade("forehand1");
            }
        if (!Servizio0.lancio && Dentro1.rimbalzo == 1 && !this.forehand)
            if (!(posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3) > this.transform.position.x))
            {
                this.backhand = true;
                this.Male01.animation.CrossFade("backhand1");
            }
        // Within 3 units of the ball the chosen stroke moves to its second clip.
        if (!Servizio0.lancio && !(distance > 3) && this.forehand)
            this.Male01.animation.CrossFade("forehand2");
        if (!Servizio0.lancio && !(distance > 3) && this.backhand)
            this.Male01.animation.CrossFade("backhand2");
        // Cleared last, so a new player shot resets stroke choice and slow running only after this
        // frame's stroke checks have run.
        if (Interact.colpita1)
        {
            this.forehand = false;
            this.backhand = false;
            this.speedrunslow = false;
        }
    }

    /// <summary>
    /// Moves x toward bounce.x + (bounce.x − posizionepl1.x)/3 at 2 units per second while at least
    /// a unit away, then eases in and sets speedrunslow. Example: bounce x 2 and posizionepl1 x −1
    /// give a target of 3; from x 0 the AI steps +2·deltaTime per frame until within 1 of 3.
    /// </summary>
    public virtual void corsa0()
    {
        if (!(myTransform.position.x > posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3)))
            if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) < 1))
            {
                float newx = myTransform.position.x + (UnityEngine.Time.deltaTime * 2);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
            }
        if (!(myTransform.position.x < posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3)))
            if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) < 1))
            {
                float newx = myTransform.position.x - (UnityEngine.Time.deltaTime * 2);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
            }
        // Within one unit a Lerp at 0.5·deltaTime takes over; at exactly 1 both the fixed step and
        // the Lerp apply.
        if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) > 1))
        {
            this.speedrunslow = true;
            float newx = UnityEngine.Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3), UnityEngine.Time.deltaTime * 0.5f);
            UnityEngine.Vector3 newpos = myTransform.position;
            newpos.x = newx;
            this.myTransform.position = newpos;
        }
    }

    /// <summary>
    /// Same as corsa0 but at 2.3 units per second.
    /// </summary>
    public virtual void corsa1()
    {
        if (!(myTransform.position.x > posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3)))
            if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) < 1))
            {
                float newx = myTransform.position.x + (UnityEngine.Time.deltaTime * 2.3f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
            }
        if (!(myTransform.position.x < posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3)))
            if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) < 1))
            {
                float newx = myTransform.position.x - (UnityEngine.Time.deltaTime * 2.3f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
            }
        if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) > 1))
        {
            this.speedrunslow = true;
            float newx = UnityEngine.Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3), UnityEngine.Time.deltaTime * 0.5f);
            UnityEngine.Vector3 newpos = myTransform.position;
            newpos.x = newx;
            this.myTransform.position = newpos;
        }
    }

    /// <summary>
    /// Same as corsa0 but at 2.5 units per second.
    /// </summary>
    public virtual void corsa2()
    {
        if (!(myTransform.position.x > posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3)))
            if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) < 1))
            {
                float newx = myTransform.position.x + (UnityEngine.Time.deltaTime * 2.5f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
            }
        if (!(myTransform.position.x < posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3)))
            if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) < 1))
            {
                float newx = myTransform.position.x - (UnityEngine.Time.deltaTime * 2.5f);
                UnityEngine.Vector3 newpos = myTransform.position;
                newpos.x = newx;
                this.myTransform.position = newpos;
            }
        if (!(UnityEngine.Mathf.Abs(myTransform.position.x - (posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3))) > 1))
        {
            this.speedrunslow = true;
            float newx = UnityEngine.Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x + ((posizionerimbalzo.x - posizionepl1.x) / 3), UnityEngine.Time.deltaTime * 0.5f);
            UnityEngine.Vector3 newpos = myTransform.position;
            newpos.x = newx;
            this.myTransform.position = newpos;
        }
    }

    /// <summary>
    /// Rerolls powerAI and precisionAI, launches the ball and hands the rally over. The power range
    /// starts at 0.2 + 0.2·(turno−1) + difficulty and is 1 wide, and precision spans ±(2.3 +
    /// 0.1·(turno−1) + 0.5·difficulty); difficulty 1, round 3 gives power 1.6–2.6 and precision
    /// ±3.0.
    /// </summary>
    public virtual void tiro()
    {
        // The ball is stopped first; a difficulty or round outside the listed values leaves it at
        // zero velocity while the resets below still run.
        target.rigidbody.velocity = UnityEngine.Vector3.zero;
        if (Labeldifficulty.difficulty == 0)
        {
            if (Round.turno == 1)
            {
                this.powerAI = UnityEngine.Random.Range(0.2f, 1.2f);
                this.precisionAI = UnityEngine.Random.Range(-2.3f, 2.3f);
                // powerAI and precisionAI are set just before this call, which reads them to build
                // the aim point.
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 2)
            {
                this.powerAI = UnityEngine.Random.Range(0.4f, 1.4f);
                this.precisionAI = UnityEngine.Random.Range(-2.4f, 2.4f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 3)
            {
                this.powerAI = UnityEngine.Random.Range(0.6f, 1.6f);
                this.precisionAI = UnityEngine.Random.Range(-2.5f, 2.5f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 4)
            {
                this.powerAI = UnityEngine.Random.Range(0.8f, 1.8f);
                this.precisionAI = UnityEngine.Random.Range(-2.6f, 2.6f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 5)
            {
                this.powerAI = UnityEngine.Random.Range(1.0f, 2.0f);
                this.precisionAI = UnityEngine.Random.Range(-2.7f, 2.7f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
        }
        if (Labeldifficulty.difficulty == 1)
        {
            if (Round.turno == 1)
            {
                this.powerAI = UnityEngine.Random.Range(1.2f, 2.2f);
                this.precisionAI = UnityEngine.Random.Range(-2.8f, 2.8f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 2)
            {
                this.powerAI = UnityEngine.Random.Range(1.4f, 2.4f);
                this.precisionAI = UnityEngine.Random.Range(-2.9f, 2.9f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 3)
            {
                this.powerAI = UnityEngine.Random.Range(1.6f, 2.6f);
                this.precisionAI = UnityEngine.Random.Range(-3.0f, 3.0f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 4)
            {
                this.powerAI = UnityEngine.Random.Range(1.8f, 2.8f);
                this.precisionAI = UnityEngine.Random.Range(-3.1f, 3.1f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 5)
            {
                this.powerAI = UnityEngine.Random.Range(2.0f, 3.0f);
                this.precisionAI = UnityEngine.Random.Range(-3.2f, 3.2f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
        }
        if (Labeldifficulty.difficulty == 2)
        {
            if (Round.turno == 1)
            {
                this.powerAI = UnityEngine.Random.Range(2.2f, 3.2f);
                this.precisionAI = UnityEngine.Random.Range(-3.3f, 3.3f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 2)
            {
                this.powerAI = UnityEngine.Random.Range(2.4f, 3.4f);
                this.precisionAI = UnityEngine.Random.Range(-3.4f, 3.4f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 3)
            {
                this.powerAI = UnityEngine.Random.Range(2.6f, 3.6f);
                this.precisionAI = UnityEngine.Random.Range(-3.5f, 3.5f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 4)
            {
                this.powerAI = UnityEngine.Random.Range(2.8f, 3.8f);
                this.precisionAI = UnityEngine.Random.Range(-3.6f, 3.6f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
            if (Round.turno == 5)
            {
                this.powerAI = UnityEngine.Random.Range(3.0f, 4.0f);
                this.precisionAI = UnityEngine.Random.Range(-3.7f, 3.7f);
                this.startingVelocity = this.GetTrajectoryVelocitytiro(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
                target.rigidbody.velocity = this.startingVelocity;
            }
        }
        // Bounce counters go to zero, colpita0 marks the AI as last hitter and colpita1 is
        // cleared, which ends the chase branch and enables recovery in Update; the serve flags are
        // cleared so the next trigger contact is a return.
        this.audio.Play();
        Dentro0.rimbalzo = 0;
        Dentro1.rimbalzo = 0;
        DentroS.rimbalzo = 0;
        Interact.colpita1 = false;
        Interact.colpita0 = true;
        Servizio0.serve = false;
        Servizio0.lancio = false;
    }

    /// <summary>
    /// Launches a serve toward obiettivoservizio and hands the rally over like tiro, but leaves
    /// Servizio0.lancio as it is.
    /// </summary>
    public virtual void servizio()
    {
        target.rigidbody.velocity = UnityEngine.Vector3.zero;
        this.startingVelocity = this.GetTrajectoryVelocityservizio(this.spawnTarget.position, this.obiettivotiro.position, this.lob, UnityEngine.Physics.gravity);
        target.rigidbody.velocity = this.startingVelocity;
        this.audio.Play();
        Dentro0.rimbalzo = 0;
        Dentro1.rimbalzo = 0;
        DentroS.rimbalzo = 0;
        Interact.colpita1 = false;
        Interact.colpita0 = true;
        Servizio0.serve = false;
    }

    /// <summary>
    /// Solves for the velocity that lands the ball on the aim point after n = factor physics steps,
    /// assuming that after n steps the ball is at start + n·v·dt + (n² + n)/2·dt²·g. The code
    /// solves for v·dt and divides by dt at the end. n is apexLob times the step count for 0.9 s
    /// plus a random −0.1 to 0.3 s.
    /// </summary>
    public virtual UnityEngine.Vector3 GetTrajectoryVelocitytiro(object startingPosition, object targetPosition, object lob, object gravity)
    {
        float fixedTimeStep = UnityEngine.Time.fixedDeltaTime;
        float horizontalOffsetFactor = UnityEngine.Random.Range(-0.1f, 0.3f);
        // Example: with a 0.02 s fixed step and an offset of 0.1 this is about 50 steps, so factor
        // is about 55 and the flight lasts about 1.1 s.
        float stepsToMoveUp = UnityEngine.Mathf.Ceil((0.9f + horizontalOffsetFactor) / fixedTimeStep);
        float apexLob = 1.1f;
        UnityEngine.Vector3 heading = UnityEngine.Physics.gravity;
        float factor = apexLob * stepsToMoveUp;
        UnityEngine.Vector3 displacementPerFixedTimeStep = fixedTimeStep * fixedTimeStep * heading;
        // Aim point: obiettivotiro shifted by precisionAI on x and powerAI on z, keeping its y.
        UnityEngine.Vector3 pseudoTargetPos = new UnityEngine.Vector3(this.obiettivotiro.position.x + (this.precisionAI), this.obiettivotiro.position.y, this.obiettivotiro.position.z + (this.powerAI));
        UnityEngine.Vector3 pseudoStartingPosition = (UnityEngine.Vector3)startingPosition;
        // Publishes the predicted landing point and this object's position to Charge1's static
        // fields.
        Charge1.posizionerimbalzo = pseudoTargetPos;
        Charge1.posizionepl0 = this.transform.position;
        UnityEngine.Vector3 pseudoStartingVelocity = ((pseudoStartingPosition + (factor * factor + factor) * displacementPerFixedTimeStep / 2f - pseudoTargetPos) * -1) / factor;
        // A grunt plays only when the random offset is zero or below, about a quarter of its
        // range; gruntfem is used for Player preference 2.
        if (!(horizontalOffsetFactor > 0))
            if (UnityEngine.PlayerPrefs.HasKey("Player"))
            {
                if (UnityEngine.PlayerPrefs.GetInt("Player") == 1)
                    this.grunt.Play();
                if (UnityEngine.PlayerPrefs.GetInt("Player") == 2)
                    this.gruntfem.Play();
            }
            else
                this.grunt.Play();
        // Converts the per-step displacement into units per second.
        pseudoStartingVelocity /= fixedTimeStep;
        return pseudoStartingVelocity;
    }

    /// <summary>
    /// Same solution as GetTrajectoryVelocitytiro with a fixed 0.6 s base and apexLob 1.2, e.g.
    /// about 30 steps at 0.02 s and a factor near 36. The aim is obiettivoservizio with x jittered
    /// by up to 2 either way and z moved 2 further; no grunt is played.
    /// </summary>
    public virtual UnityEngine.Vector3 GetTrajectoryVelocityservizio(object startingPosition, object targetPosition, object lob, object gravity)
    {
        float fixedTimeStep = UnityEngine.Time.fixedDeltaTime;
        float stepsToMoveUp = UnityEngine.Mathf.Ceil((0.6f) / fixedTimeStep);
        float apexLob = 1.2f;
        UnityEngine.Vector3 heading = UnityEngine.Physics.gravity;
        float factor = apexLob * stepsToMoveUp;
        UnityEngine.Vector3 displacementPerFixedTimeStep = fixedTimeStep * fixedTimeStep * heading;
        UnityEngine.Vector3 pseudoTargetPos = new UnityEngine.Vector3(this.obiettivoservizio.position.x + (UnityEngine.Random.Range(-2f, 2f)), this.obiettivoservizio.position.y, this.obiettivoservizio.position.z + (2));
        UnityEngine.Vector3 pseudoStartingPosition = (UnityEngine.Vector3)startingPosition;
        Charge1.posizionerimbalzo = pseudoTargetPos;
        Charge1.posizionepl0 = this.transform.position;
        UnityEngine.Vector3 pseudoStartingVelocity = ((pseudoStartingPosition + (factor * factor + factor) * displacementPerFixedTimeStep / 2f - pseudoTargetPos) * -1) / factor;
        pseudoStartingVelocity /= fixedTimeStep;
        return pseudoStartingVelocity;
    }

    public virtual void Main()
    {
    }
}
