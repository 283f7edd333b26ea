// The host's part of Unity for the match levels ("Tennis Single Serve1p" and the others): the scene is
// built in code, since engine scenes are not written. Each object has the name and tag the match scripts
// look up, the real scripts, and the fields the scene would set. Player 1 at z = 12 serves toward player 0
// at z = -12 in a "Serve1" level and receives in a "Serve0" one.
using System.Reflection;
using UnityEngine;

public static class Match
{
	public static GameObject ball, player1, player0, in0, in1, ins, outside, scoreboard, scBoard, scorePanel, joystickButton, pause, stop, intro;

	public static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, float x = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, 0, z);
		return go;
	}

	// attaches a script and gives each of its sounds a source, as the scene does
	public static T Add<T>(GameObject go) where T : Component, new()
	{
		T component = go.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(AudioSource) && field.GetValue(component) == null)
				field.SetValue(component, go.AddComponent<AudioSource>());
		return component;
	}

	// a button on the screen, at the given place in pixels
	public static GameObject Button(string name, string tag, float x, float y)
	{
		GameObject go = Make(name, tag);
		go.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 100, 100);
		return go;
	}

	public static Vector2 Centre(GameObject button) { return button.guiTexture.pixelInset.center; }

	public static UILabel Label(GameObject parent)
	{
		return Add<UILabel>(Make("Label", "Untagged", parent));
	}

	public static void Build(string level = "Tennis Single Serve1p")
	{
		Host.Reset(level);
		Add<EnergyBar>(Make("Powerbar", "Powerbar"));
		bool receive = level.Contains("Serve0");
		ball = Make("Ball", "Ball", null, 0.3f, receive ? -11.7f : 11.7f);
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<SphereCollider>();

		player1 = Make("Player1", "Player1", null, 0, 12);
		player1.AddComponent<SphereCollider>();
		player1.AddComponent<CharacterController>();
		for (int i = 0; i < 3; i++) player1.AddComponent<AudioSource>();
		Add<Look>(player1);
		Add<Servizio>(player1).enabled = !receive;
		Add<Charge1>(player1).enabled = receive;
		Add<FirstPersonControl>(player1).enabled = receive;
		GameObject male00 = Make("Male00", "Male00", player1);
		male00.AddComponent<Animation>();
		Add<Look1>(male00);
		Make("maglia", "Untagged", male00).AddComponent<Renderer>().gameObject.AddComponent<Magliascelta>();
		Make("racchetta", "Untagged", male00).AddComponent<Renderer>().gameObject.AddComponent<Racchettascelta>();
		Make("Main Camera", "MainCamera", player1);

		player0 = Make("Player0", "Player0", null, 0, -12);
		player0.AddComponent<SphereCollider>();
		GameObject male01 = Make("Male01", "Male01", player0);
		male01.AddComponent<Animation>();
		Make("maglia", "Untagged", male01).AddComponent<Renderer>().gameObject.AddComponent<Maglia>();

		in0 = Make("In0", "In0", null, 0, 6);
		in1 = Make("In1", "In1", null, 0, -6);
		ins = Make("InS", "InS", null, 0, receive ? 3 : -3);
		outside = Make("Out", "Out", null, 0, -14);
		Make("Net Collider", "Net Collider");
		scoreboard = Make("Scoreboard", "Scoreboard");
		Score score = Add<Score>(scoreboard);
		score.scoreboard = scoreboard;
		score.enabled = false;
		Add<Winner0>(scoreboard).enabled = false;
		Add<Winner1>(scoreboard).enabled = false;

		AI ai = Add<AI>(player0);
		ai.target = ball;
		ai.cube = Make("cube", "Untagged", null, 0, -10);
		ai.spawnTarget = ball.transform;
		ai.obiettivotiro = in0.transform;
		ai.obiettivoservizio = ins.transform;
		ai.male = male01;
		Add<Servizio0>(player0).ball = ball;
		// the four zone scripts have the same fields, on no common type
		foreach (MonoBehaviour zone in new MonoBehaviour[] { Add<Dentro0>(in0), Add<Dentro1>(in1), Add<DentroS>(ins), Add<Fuori>(outside) })
		{
			zone.gameObject.AddComponent<Collider>();
			zone.GetType().GetField("scoreboard").SetValue(zone, scoreboard);
			zone.GetType().GetField("in0").SetValue(zone, in0);
			zone.GetType().GetField("in1").SetValue(zone, in1);
			zone.GetType().GetField("ins").SetValue(zone, ins);
		}

		scBoard = Make("ScBoard");
		ScoreBoardBH board = Add<ScoreBoardBH>(scBoard);
		board.board = Make("Board", "Untagged", scBoard);
		board.name0 = Label(board.board);
		board.games0 = Label(board.board);
		board.points0 = Label(board.board);
		board.name1 = Label(board.board);
		board.games1 = Label(board.board);
		board.points1 = Label(board.board);
		NGUITools.SetActive(board.board, false);

		scorePanel = Make("ScorePanel");
		HUDManager hud = Add<HUDManager>(scorePanel);
		hud.HUD = Make("HUD", "Untagged", scorePanel);
		hud.GREAT = Make("GREAT", "Untagged", scorePanel);
		hud.winMSG = Add<WinMSG>(Make("WinMSG", "Untagged", scorePanel));
		Label(hud.winMSG.gameObject);
		hud.cameraLabel = Label(hud.HUD);
		Add<Mano>(scorePanel);

		joystickButton = Button("joystickbutton", "joystickbutton", 900, 100);
		Add<Joystick1>(joystickButton);
		GameObject pad = Make("joysticksingle", "joysticksingle");
		Add<JoystickCircle>(pad);
		Add<TouchJoystickManager>(pad);
		pause = Button("Pause", "Pause", 900, 650);
		Pause view = Add<Pause>(pause);
		view.materialecorpo = new Material();
		view.enabled = false;
		stop = Button("Stop", "Untagged", 800, 650);
		Add<Stop>(stop);
		Make("EXIntro");
		intro = Make("Intro Camera");
		intro.AddComponent<Animation>().Play();
		Add<Cameramotion>(intro);
	}

	// the intro's clip ends, then the hit button is pressed and released: the ball is tossed
	public static void Toss()
	{
		intro.animation.Stop();
		Host.Run(0.1f);
		Input.SetMouse(Centre(joystickButton), true);
		Host.Run(0.1f);
		Input.SetMouse(Centre(joystickButton), false);
		Host.Run(0.04f);
	}

	// the ball enters the object's trigger, as the physics would report it
	public static void Contact(GameObject other)
	{
		other.SendMessage("OnTriggerEnter", ball.collider);
		Host.Frame();
	}

	// frames until the next level loads
	public static string NextLevel()
	{
		string level = Application.loadedLevelName;
		for (int i = 0; i < 500 && Application.loadedLevelName == level; i++) Host.Frame();
		return Application.loadedLevelName;
	}
}
