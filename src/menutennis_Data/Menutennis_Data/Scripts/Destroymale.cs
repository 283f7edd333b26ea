using System;
using Boo.Lang.Runtime;

#pragma warning disable 109
[Serializable]
public class Destroymale : UnityEngine.MonoBehaviour
{
    public virtual void Awake()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Player") == 2) UnityEngine.Object.Destroy(gameObject);
    }
}
#pragma warning restore 109
