using System;
using Boo.Lang.Runtime;

#pragma warning disable 109
[Serializable]
public class Effetto1 : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static float effetto = 0.4f;

    public virtual void Awake()
    {
        UnityEngine.Application.targetFrameRate = 60;
    }
}
#pragma warning restore 109
