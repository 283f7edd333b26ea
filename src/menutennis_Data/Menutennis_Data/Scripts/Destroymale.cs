/*
 * Destroys this object in Awake when the saved "Player" preference is 2; a missing key reads as 0,
 * so the object is kept.
 */
using System;

[Serializable]
public class Destroymale : UnityEngine.MonoBehaviour
{
    public virtual void Awake()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Player") == 2) UnityEngine.Object.Destroy(gameObject);
    }
}
