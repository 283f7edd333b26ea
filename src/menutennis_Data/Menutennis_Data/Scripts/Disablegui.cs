using System;
using Boo.Lang.Runtime;

#pragma warning disable 109
[Serializable]
public class Disablegui : UnityEngine.MonoBehaviour
{
    private UnityEngine.GUITexture gui;

    public virtual void Start()
    {
        gui = (UnityEngine.GUITexture)GetComponent(typeof(UnityEngine.GUITexture));
    }

    public virtual void Update()
    {
    }
}
#pragma warning restore 109
