/*
 * Destroys this object in Awake unless the saved "Player" preference exists and is not 1, so it
 * survives only when another player choice is stored.
 */
using System;

[Serializable]
public class Destroyfemale : UnityEngine.MonoBehaviour
{
    public virtual void Awake()
    {
        if (UnityEngine.PlayerPrefs.HasKey("Player"))
        {
            if (UnityEngine.PlayerPrefs.GetInt("Player") == 1) UnityEngine.Object.Destroy(gameObject);
        }
        else UnityEngine.Object.Destroy(gameObject);
    }
}
