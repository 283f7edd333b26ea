/*
 * Starts exhibition mode from a button click: it removes the tutorial and options buttons and sets
 * the shared exhibition flag. It also re-enables the static flags on the shirt and camera scripts
 * and shows a transition object, then loads the exhibition menu scene after a short delay.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Exhibition : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject EMTransition;
    [NonSerialized]
    public static bool exhibition;
    public UnityEngine.AsyncOperation op;
    public bool click;

    public virtual IEnumerator DoOnClick()
    {
        if (!click)
        {
            click = true;
            UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("buttontutorial"));
            UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("buttonoptions"));
            exhibition = true;
            Maglia.stoprandom = false;
            Magliafem.stoprandom = false;
            EMTransition.gameObject.SetActive(true);
            Cameramotion.stopfilm = false;
            yield return new UnityEngine.WaitForSeconds(0.75f);
            UnityEngine.Application.LoadLevel("Tennis Menu Exhibition");
        }
    }

    public virtual void Update()
    {
    }
}
