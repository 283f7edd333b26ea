/*
 * Shows and hides the match's on-screen parts: the HUD, the GREAT banner and the winner message,
 * whose child label gets the winner's name. It also keeps the camera label current.
 */
using UnityEngine;

[System.Serializable]
public class HUDManager : MonoBehaviour {

    public GameObject HUD;
    public GameObject GREAT;
    public WinMSG winMSG;
    public UILabel cameraLabel;

    /// <summary>
    /// Player 0 is the opponent and any other number is the local player; each falls back to a
    /// default name when no pref is saved.
    /// </summary>
    public static string PlayerName(int player)
    {
        if (player == 0) return PlayerPrefs.HasKey("Opponent") ? PlayerPrefs.GetString("Opponent") : "Player 2";
        if (PlayerPrefs.HasKey("Name")) return PlayerPrefs.GetString("Name");
        return "Player 1";
    }

    public void InitialHUD()
    {
        NGUITools.SetActive(HUD, true);
        NGUITools.SetActive(GREAT, false);
        NGUITools.SetActive(winMSG.gameObject, false);
    }

    public void ShowGREAT()
    {
        NGUITools.SetActive(GREAT, true);
    }

    public void ShowWinner(int player)
    {
        NGUITools.SetActive(winMSG.gameObject, true);
        ((UILabel)winMSG.GetComponentInChildren(typeof(UILabel))).text = PlayerName(player);
    }

    public void CameraChange()
    {
        // The saved camera index is zero-based, so index 0 shows "Camera 1".
        cameraLabel.text = "Camera " + (PlayerPrefs.GetInt("Camera") + 1);
    }

    public void ClickedBack()
    {
        NGUITools.SetActive(HUD, false);
    }
}
