using UnityEngine;

[System.Serializable]
public class Stop : MonoBehaviour{
	private GUITexture gui;
	static public Vector3 velocitapalla;
	public string name1;
	public HUDManager HUDMGR;
	public ScoreBoardBH ScBoard;
	public virtual void Start ()
	{
		HUDMGR = (HUDManager)GameObject.Find("ScorePanel").GetComponent(typeof(HUDManager));
		if ((((UnityEngine.Object)GameObject.Find("ScBoard") != (UnityEngine.Object)null))) ScBoard = (ScoreBoardBH)GameObject.Find("ScBoard").GetComponent(typeof(ScoreBoardBH));
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		if (PlayerPrefs.HasKey("Name")) name1 = PlayerPrefs.GetString("Name"); else name1 = "Player 1";
	}
	
	public virtual void Main ()
	{
	}
}
