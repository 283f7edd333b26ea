/*
 * Saves the chosen character, outfit, racquet and ability points to PlayerPrefs when its button is
 * clicked, then moves to Tennis Single Serve1p. OnClick sets the static fadingin flag. The select
 * coroutine, started from Update every frame, acts on that flag once: it fades out and destroys
 * the audio-tagged object, then loads the scene. The static wait value drives panelwait: 1 shows
 * it, 0 hides it, and the initial 2 leaves it as it is.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Continue : MonoBehaviour
{
    public GameObject EMTransition;
    /// <summary>
    /// Static one-shot request; select clears it before its first yield, so one click starts only
    /// one fade-and-load.
    /// </summary>
    [NonSerialized]
    public static bool fadingin;
    public string name1;
    public bool attiva;
    public AsyncOperation op;
    public GameObject panelwait;
    /// <summary>
    /// Purchase sets this to 1 and then to 0 three seconds later; starting at 2 means Update leaves
    /// panelwait alone until Purchase runs.
    /// </summary>
    [NonSerialized]
    public static int wait = 2;
    
    
    public virtual void Start ()
    {
        // Both keys are written on every Start, so the HasKey("buytour") check in OnClick succeeds
        // whenever Start has run.
        PlayerPrefs.SetInt("Canbuy", 1);
        PlayerPrefs.SetInt("buytour", 1);
    }
    
    public virtual void OnClick ()
    {
        if (PlayerPrefs.HasKey("buytour"))
        {
            fadingin = true;
            // A selected racquet n from 2 to 9 is kept only if the key buyracket(n-1) exists,
            // otherwise the choice falls back to 1; for example, racquet 4 without buyracket3 is
            // saved as 1.
            if ((Racquet.racquet == 1))
            {
                PlayerPrefs.SetInt("Racquet", Racquet.racquet);
            }
            if ((Racquet.racquet == 2))
            {
                if (PlayerPrefs.HasKey("buyracket1"))
                {
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
                else
                {
                    Racquet.racquet = 1;
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
            }
            if ((Racquet.racquet == 3))
            {
                if (PlayerPrefs.HasKey("buyracket2"))
                {
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
                else
                {
                    Racquet.racquet = 1;
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
            }
            if ((Racquet.racquet == 4))
            {
                if (PlayerPrefs.HasKey("buyracket3"))
                {
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
                else
                {
                    Racquet.racquet = 1;
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
            }
            if ((Racquet.racquet == 5))
            {
                if (PlayerPrefs.HasKey("buyracket4"))
                {
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
                else
                {
                    Racquet.racquet = 1;
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
            }
            if ((Racquet.racquet == 6))
            {
                if (PlayerPrefs.HasKey("buyracket5"))
                {
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
                else
                {
                    Racquet.racquet = 1;
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
            }
            if ((Racquet.racquet == 7))
            {
                if (PlayerPrefs.HasKey("buyracket6"))
                {
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
                else
                {
                    Racquet.racquet = 1;
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
            }
            if ((Racquet.racquet == 8))
            {
                if (PlayerPrefs.HasKey("buyracket7"))
                {
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
                else
                {
                    Racquet.racquet = 1;
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
            }
            if ((Racquet.racquet == 9))
            {
                if (PlayerPrefs.HasKey("buyracket8"))
                {
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
                else
                {
                    Racquet.racquet = 1;
                    PlayerPrefs.SetInt("Racquet", Racquet.racquet);
                }
            }
            // This runs after the checks above, so a racquet that fell back to 1 also gets base
            // power and accuracy of 10 before the stats are saved.
            if ((Racquet.racquet == 1)) { Abilitypoint.Racpow = 10; Abilitypoint.Racacc = 10; }
            // Persist the selection and every ability value so the next scene can read them back
            // from PlayerPrefs.
            PlayerPrefs.SetInt("Player", Player.player);
            PlayerPrefs.SetInt("Outfit", Outfit.outfit);
            PlayerPrefs.SetInt("AP", Abilitypoint.AP);
            PlayerPrefs.SetInt("APmax", Abilitypoint.APmax);
            PlayerPrefs.SetInt("Accuracy", Abilitypoint.Accuracy);
            PlayerPrefs.SetInt("Strength", Abilitypoint.Strength);
            PlayerPrefs.SetInt("Speed", Abilitypoint.Speed);
            PlayerPrefs.SetInt("Racpow", Abilitypoint.Racpow);
            PlayerPrefs.SetInt("Racacc", Abilitypoint.Racacc);
        }
        else
        {
            StartCoroutine(Purchase());
        }
    }
    
    public virtual void Update ()
    {
        // A new select coroutine starts every frame, but it returns at once unless fadingin is
        // set.
        StartCoroutine(select());
        if ((wait == 1))
        {
            NGUITools.SetActive(panelwait, true);
        }
        if ((wait == 0))
        {
            NGUITools.SetActive(panelwait, false);
        }
    }
    
    public virtual IEnumerator select ()
    {
        if (fadingin)
        {
            fadingin = false;
            EMTransition.gameObject.SetActive(true);
            // Each frame, Lerp moves the volume 1.5·deltaTime of the way toward 0; at deltaTime
            // 0.0167 that is 2.5%, so 1.0 becomes 0.975. The loop ends once the volume is 0.1 or
            // lower.
            while ((GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f))
            {
                GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0f, (1.5f * Time.deltaTime));
                yield return null;
            }
            // The faded object is destroyed, then 0.75 s pass before the scene load.
            UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("audio"));
            yield return new WaitForSeconds(0.75f);
            Application.LoadLevel("Tennis Single Serve1p");
        }
    }
    
    /// <summary>
    /// When Canbuy is 1 nothing happens; any other value shows panelwait for three seconds through
    /// wait.
    /// </summary>
    public virtual IEnumerator Purchase ()
    {
        if ((PlayerPrefs.GetInt("Canbuy") == 1))
        {
        }
        else
        {
            wait = 1;
            yield return new WaitForSeconds(3);
            wait = 0;
        }
    }
}
