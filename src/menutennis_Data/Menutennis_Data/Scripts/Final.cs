/*
 * Shows the final rank and returns to the main menu on the next mouse release. Start writes the
 * rank from the shared Tour.rank into the label. A release starts Press, which shows the
 * transition object and fades out the music object tagged "audio". It then destroys that object,
 * clears the exhibition flag and loads "Tennis Menu".
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Final : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject EMTransition;

    public virtual void Start()
    {
        ((UILabel)GetComponent(typeof(UILabel))).text = "   Your Final Rank:    \n " + Tour.rank + " \n\n Thanks for playing! ";
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetMouseButtonUp(0)) StartCoroutine(Press());
    }

    public virtual IEnumerator Press()
    {
        // Disabling the component stops Update from starting more Press coroutines, while this
        // coroutine keeps running.
        enabled = false;
        EMTransition.gameObject.SetActive(true);
        // Each frame lerps the volume a fraction 1.5 × deltaTime toward zero; at 60 fps that is
        // 0.025, so 1.0 becomes 0.975, until it reaches 0.1 or less.
        while (GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f)
        {
            GameObject.FindGameObjectWithTag("audio").audio.volume = UnityEngine.Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * UnityEngine.Time.deltaTime);
            yield return null;
        }
        UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("audio"));
        Exhibition.exhibition = false;
        UnityEngine.Application.LoadLevel("Tennis Menu");
    }
}
