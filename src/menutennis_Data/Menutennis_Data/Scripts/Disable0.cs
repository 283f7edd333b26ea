using System;
using Boo.Lang.Runtime;

#pragma warning disable 109
[Serializable]
public class Disable0 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Awake()
    {
        if (UnityEngine.Network.isServer) gameObject.SetActive(false);
    }
}
#pragma warning restore 109
