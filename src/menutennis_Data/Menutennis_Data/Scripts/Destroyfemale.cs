using System;
using Boo.Lang.Runtime;

#pragma warning disable 109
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
#pragma warning restore 109
