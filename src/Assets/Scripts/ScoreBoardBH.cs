/*
 * Shows or hides the scoreboard. When asked to refresh, it fills the labels from the Score
 * statics: names, the games of each set played so far and the current points.
 */
using UnityEngine;

[System.Serializable]
public class ScoreBoardBH : MonoBehaviour {

    public GameObject board;
    public UILabel name0;
    public UILabel games0;
    public UILabel points0;
    public UILabel name1;
    public UILabel games1;
    public UILabel points1;

    public void Toggle(bool show, bool refresh)
    {
        NGUITools.SetActive(board, show);
        if (!refresh) return;
        name0.text = HUDManager.PlayerName(0);
        name1.text = HUDManager.PlayerName(1);
        games0.text = Games(Score.game10, Score.game20, Score.game30);
        games1.text = Games(Score.game11, Score.game21, Score.game31);
        points0.text = Score.punto0;
        points1.text = Score.punto1;
    }

    // the games of each set played so far
    string Games(int set1, int set2, int set3)
    {
        // Set 1 is being played while set01 holds, set 2 while set02 holds, and set 3 otherwise.
        // The count is capped by Labelsets.sets, so with one set only the first score shows, for
        // example "6".
        int played = Score.set01 ? 1 : Score.set02 ? 2 : 3;
        if (played > Labelsets.sets) played = Labelsets.sets;
        string games = set1.ToString();
        if (played >= 2) games += " " + set2;
        if (played >= 3) games += " " + set3;
        return games;
    }
}
