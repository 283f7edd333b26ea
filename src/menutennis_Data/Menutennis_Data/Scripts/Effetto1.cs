/*
 * Caps the frame rate at 60 in Awake and holds a shared static value initialised to 0.4.
 */
using System;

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
