/*
 * Once Servizio.lancio is 2, fades the crowd source down toward 0.3; each frame, Lerp removes
 * 0.01·deltaTime of its current volume.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Crowdoff : MonoBehaviour
{
    public AudioSource crowd;
    
    public virtual void Update ()
    {
        if ((Servizio.lancio == 2))
        {
            StartCoroutine(off());
        }
    }
    
    public virtual IEnumerator off ()
    {
        while ((crowd.volume > 0.3f))
        {
            crowd.volume = Mathf.Lerp(crowd.volume, 0f, (0.01f * Time.deltaTime));
            yield return null;
        }
    }
}
