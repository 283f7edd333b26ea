/*
 * Each click flips panelstore between active and inactive through NGUITools.SetActive. The open
 * field records which state the last click produced, so the next click does the opposite.
 */
using UnityEngine;

[System.Serializable]
public class Openpanelap : MonoBehaviour
{
    public bool open = false;
    public GameObject panelstore;

    public void OnClick()
    {
        if (!open)
        {
            NGUITools.SetActive(panelstore, true);
            open = true;
        }
        else
        {
            NGUITools.SetActive(panelstore, false);
            open = false;
        }
    }
}
