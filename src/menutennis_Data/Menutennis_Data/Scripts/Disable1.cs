/*
 * Deactivates this object in Awake when the game runs as a network client.
 */
using System;

[Serializable]
public class Disable1 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Awake()
    {
        if (UnityEngine.Network.isClient) gameObject.SetActive(false);
    }
}
