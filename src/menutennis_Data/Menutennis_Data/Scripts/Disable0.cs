/*
 * Deactivates this object in Awake when the game runs as the network server.
 */
using System;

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
