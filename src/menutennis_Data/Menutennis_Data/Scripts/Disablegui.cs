/*
 * Looks up the GUITexture on the same object in Start and keeps it in a private field; the
 * per-frame update does nothing.
 */
using System;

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
