/*
 * Exercises the tennis help levels and the networked match scripts. Each test builds scene objects
 * with the Match and Scene helpers and sends Unity messages such as OnTriggerEnter or
 * OnCollisionEnter by hand. It then moves time with Host.Frame, Host.Run or Levels.After and
 * checks the outcome. Much of the state under test is static (Collidehelp's bounce count and pin
 * flags, the Step fade flags, Network roles, Pausem.cameraview), and statics outlive a single
 * test, so each test sets the ones it relies on. Most tests finish by requiring Host.errors to be
 * empty, so any error logged during the run fails them.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
	/// <summary>
	/// Builds the named level and runs one frame. It then overwrites the Collidehelp statics, so
	/// whatever that frame did to them is discarded before the Court object and its Collidehelp
	/// exist. All three pin flags take the allPinsDown value.
	/// </summary>
	static GameObject Help(string level, bool allPinsDown)
	{
		Match.Build(level);
		Match.pause.GetComponent<Pause>().enabled = true;
		Host.Frame();
		Collidehelp.rimbalzo = 0;
		(Collidehelp.birillo1, Collidehelp.birillo2, Collidehelp.birillo3) = (allPinsDown, allPinsDown, allPinsDown);
		GameObject court = Match.Make("Court");
		court.AddComponent<Collidehelp>().EMTransition = Scene.Transition();
		return court;
	}

	/// <summary>
	/// Both trigger calls happen inside one frame, and the tests treat this as the ball's second
	/// bounce. The frame afterwards gives the components a chance to react.
	/// </summary>
	static void BounceTwice(GameObject court)
	{
		for (int i = 0; i < 2; i++) court.SendMessage("OnTriggerEnter", Match.ball.collider);
		Host.Frame();
	}

	/// <summary>
	/// The object is named after the script type, for example Birillo1. It gets an AudioSource
	/// because the test later requires that source to be playing after the collision sent here.
	/// </summary>
	static GameObject Pin<T>() where T : Component, new()
	{
		GameObject pin = Match.Make(typeof(T).Name);
		pin.AddComponent<AudioSource>();
		pin.AddComponent<T>();
		pin.SendMessage("OnCollisionEnter", new Collision(Match.ball.transform));
		return pin;
	}

	static bool Great() { return Match.scorePanel.GetComponent<HUDManager>().GREAT.activeInHierarchy; }

	/// <summary>
	/// GetField finds only public fields, and it returns null for scripts that have no
	/// EMTransition. The null-conditional then skips the assignment, so step and zone scripts can
	/// use this helper as well.
	/// </summary>
	static GameObject Add(GameObject go, System.Type script)
	{
		MonoBehaviour component = Scene.Add(go, script);
		script.GetField("EMTransition")?.SetValue(component, Scene.Transition());
		return go;
	}

	[Fact]
	public void ThreePinsDownShowGreatAndLeadToNextHelp()
	{
		GameObject court = Help("Tennis Help", false);
		GameObject[] pins = { Pin<Birillo1>(), Pin<Birillo2>(), Pin<Birillo3>() };
		Assert.All(pins, pin => Assert.True(pin.audio.isPlaying));
		Host.Run(1.3f);
		// Unity's overloaded == makes a destroyed object compare equal to null, and that is how
		// the removal of each pin is checked.
		Assert.All(pins, pin => Assert.True(pin == null));
		BounceTwice(court);
		Assert.True(Great());
		// Read together, the two calls bracket the level change: the level is still Tennis Help
		// after 2.2 s and is Tennis Help 1 by 0.2 s later.
		Assert.Equal("Tennis Help", Levels.After(2.2f));
		Assert.Equal("Tennis Help 1", Levels.After(0.2f));
		Assert.Empty(Host.errors);
	}

	[Fact] // a pin left standing after the ball's second bounce: the serve is set up again
	public void PinLeftStandingSetsTheServeUpAgain()
	{
		GameObject court = Help("Tennis Help", false);
		// Only birillo1 is set. The other two flags stay false from Help, which gives the case of
		// a pin left standing.
		Collidehelp.birillo1 = true;
		Match.ball.rigidbody.useGravity = true;
		Match.player1.GetComponent<Charge1>().enabled = true;
		BounceTwice(court);
		// This exact position, together with gravity off, Charge1 disabled and the bounce count
		// back at zero, is the reset serve state the test expects.
		Assert.Equal(new Vector3(1943.706f, 74.84f, 2175.5f), Match.ball.transform.localPosition);
		Assert.False(Match.ball.rigidbody.useGravity);
		Assert.False(Match.player1.GetComponent<Charge1>().enabled);
		Assert.Equal(0, Collidehelp.rimbalzo);
		Assert.False(Great());
		// The level is still Tennis Help after 3 s, so this path must not schedule a level change.
		Assert.Equal("Tennis Help", Levels.After(3f));
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData("Tennis Help 1", "Tennis Help 3", 0)]
	[InlineData("Tennis Help 3", "Tennis Menu", 1)]
	public void AllPinsDownInLaterHelpsLeadOn(string level, string next, int tutorial)
	{
		// No pins are created here, so the flags preset by Help and the two bounces alone must
		// bring up GREAT.
		GameObject court = Help(level, true);
		BounceTwice(court);
		Assert.True(Great());
		Assert.Equal(next, Levels.After(2.5f));
		// GetInt returns 0 for an absent key, so the first row also passes if nothing was saved.
		Assert.Equal(tutorial, PlayerPrefs.GetInt("Tutorial"));
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(typeof(Tutorialbutton), false, false, "Tennis Help 2")]
	[InlineData(typeof(Tutorialbutton2), false, false, "Tennis Help 1")]
	[InlineData(typeof(Tutorialbutton1), true, false, "Tennis Menu")]
	[InlineData(typeof(Tutorialbutton1), false, false, "Tennis Menu 1 Player")]
	[InlineData(typeof(Tutorialbutton1), false, true, "Tennis Menu Exhibition")]
	public void ButtonsMoveBetweenHelpLevels(System.Type script, bool tutorialDone, bool exhibition, string level)
	{
		Host.Reset("Tennis Help 2");
		if (tutorialDone) PlayerPrefs.SetInt("Tutorial", 1);
		Exhibition.exhibition = exhibition;
		Scene.Music();
		GameObject button = Add(Match.Button(script.Name, "Untagged", 100, 100), script);
		Host.Frame();
		Scene.Click(button);
		Assert.Equal(level, Levels.After(2f));
		// This is an implication written as a boolean: only Tutorialbutton1 must leave the
		// Tutorial key stored, and the other buttons are not checked for it.
		Assert.True(script != typeof(Tutorialbutton1) || PlayerPrefs.HasKey("Tutorial"));
		Assert.Empty(Host.errors);
	}

	[Theory] // the ball out of play restarts the help level
	[InlineData(typeof(Tutorialriavvio), 2f, "Tennis Help")]
	[InlineData(typeof(Tutorialriavvio1), 4f, "Tennis Help 2")]
	public void BallOutRestartsHelp(System.Type script, float wait, string level)
	{
		Host.Reset("Tennis Help 1");
		GameObject ball = Match.Make("Ball", "Ball");
		GameObject zone = Add(Match.Make("Zone"), script);
		Host.Frame();
		(Interact.colpita1, Servizio.serve, Servizio0.serve) = (true, false, false);
		zone.SendMessage("OnTriggerEnter", ball.AddComponent<SphereCollider>());
		// Checking at wait minus 0.1 s and again 0.2 s later brackets the reload around the row's
		// wait of 2 s or 4 s.
		Assert.Equal("Tennis Help 1", Levels.After(wait - 0.1f));
		Assert.Equal(level, Levels.After(0.2f));
		Assert.Equal((false, true, true), (Interact.colpita1, Servizio.serve, Servizio0.serve));
	}

	[Fact] // each step fades out on a tap and the next fades in; the last leads to the menu
	public void StepsFadeInTurnThenLeadToMenu()
	{
		Host.Reset("Tennis Help 2");
		(Step1.fadingin, Step2.fadingin, Step3.fadingin, Step4.fadingin) = (false, false, false, false);
		(Step1.fadingout, Step2.fadingout, Step3.fadingout, Step4.fadingout) = (false, false, false, false);
		GameObject[] steps = { Add(Match.Button("Step1", "Untagged", 0, 0), typeof(Step1)), Add(Match.Button("Step2", "Untagged", 200, 0), typeof(Step2)),
			Add(Match.Button("Step3", "Untagged", 400, 0), typeof(Step3)), Add(Match.Button("Step4", "Untagged", 600, 0), typeof(Step4)) };
		// Steps 2 to 4 start hidden and fully transparent, so each fade-in can be seen as enabled
		// with alpha at least 0.5.
		for (int i = 1; i < 4; i++) (steps[i].guiTexture.enabled, steps[i].guiTexture.color.a) = (false, 0);
		GUITexture loading = Match.Button("Loading", "Untagged", 800, 0).guiTexture;
		loading.enabled = false;
		Host.Frame();
		for (int i = 0; i < 3; i++)
		{
			Scene.Tap(steps[i]);
			Host.Run(2.2f);
			Assert.False(steps[i].guiTexture.enabled);
			Assert.True(steps[i + 1].guiTexture.enabled && steps[i + 1].guiTexture.color.a >= 0.5f);
			// On the last pass i is 2 and there is no step at index 4. The short-circuit keeps
			// that element from being read.
			Assert.True(i == 2 || !steps[i + 2].guiTexture.enabled);
		}
		Scene.Tap(steps[3]);
		Assert.Equal("Tennis Menu", Levels.After(1.2f));
		Assert.True(loading.enabled);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void TutorialNetStopsTheBall()
	{
		Host.Reset("Tennis Help");
		GameObject ball = Match.Make("Ball", "Ball");
		ball.AddComponent<Rigidbody>().velocity = new Vector3(0, 2, -9);
		Match.Make("Net").AddComponent<Netcollidertutorial>().ball = ball;
		// The net is found again by name, so this also relies on Match.Make naming the object
		// "Net".
		GameObject.Find("Net").SendMessage("OnTriggerEnter", ball.AddComponent<SphereCollider>());
		Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
	}
}

public class NetworkTests
{
	static GameObject Peer(string tag)
	{
		GameObject go = Match.Make(tag, tag);
		go.AddComponent<Collider>();
		return go;
	}

	[Fact]
	public void PeerLeavingEndsTheMatch()
	{
		Host.Reset("Tennis Multi Serve1p");
		Network.isServer = true;
		GameObject connect = Match.Make("Connect");
		// The object is kept across level loads, so finding it null afterwards shows it was
		// destroyed rather than unloaded with the scene.
		Object.DontDestroyOnLoad(connect);
		GameObject host = Match.Make("Network");
		host.AddComponent<Collide>();
		host.AddComponent<AvatarControl>();
		Peer("Player1m(Clone)");
		Peer("Player0m(Clone)");
		Peer("Ball(Clone)");
		host.SendMessage("OnPlayerDisconnected", new NetworkPlayer());
		Host.Frame();
		Assert.False(Network.isServer);
		Assert.True(connect == null);
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Theory] // the ball hitting a player: each side switches off the collider of the player it does not control
	[InlineData(true, "Tennis Multi Serve1p")]
	[InlineData(false, "Tennis Multi Serve0ps")]
	public void BallOnPlayerSwitchesOffOneColliderByRole(bool server, string level)
	{
		Host.Reset(level);
		(Network.isServer, Network.isClient) = (server, !server);
		GameObject player1 = Peer("Player1m(Clone)"), player0 = Peer("Player0m(Clone)");
		player1.AddComponent<Collide>().gameObject.SendMessage("OnCollisionEnter", new Collision(Peer("Ball(Clone)").transform));
		// The negations make the tuple read as switched-off flags. On the server Player1's
		// collider is off and Player0's stays on; on the client it is the other way round.
		Assert.Equal((server, !server), (!player1.collider.enabled, !player0.collider.enabled));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void DisableHidesObjectsByRole(bool server)
	{
		Host.Reset("Tennis Multi Serve1p");
		(Network.isServer, Network.isClient) = (server, !server);
		GameObject hiddenOnServer = Match.Make("Hud0"), hiddenOnClient = Match.Make("Hud1");
		hiddenOnServer.AddComponent<Disable0>();
		hiddenOnClient.AddComponent<Disable1>();
		// Each side is expected to leave active only the object whose script is named for the
		// other side.
		Assert.Equal((!server, server), (hiddenOnServer.activeInHierarchy, hiddenOnClient.activeInHierarchy));
	}

	[Theory] // the camera button toggles the view of this machine's player only
	[InlineData(true, "1")]
	[InlineData(false, "0")]
	public void PausemTogglesOwnCameraView(bool server, string side)
	{
		Host.Reset("Tennis Multi Serve1p");
		(Network.isServer, Network.isClient) = (server, !server);
		string other = side == "1" ? "0" : "1";
		foreach (string s in new[] { "0", "1" })
		{
			Match.Make("Player" + s, "Player" + s + "m(Clone)").AddComponent<Lookmulti>().enabled = false;
			// Every part starts on layer 5, so any layer change made by Pausem is visible. The
			// other side's parts keep 5 and show that they were left alone.
			foreach (string part in new[] { "maincamera", "Male0", "polysurface", "vincent" }) Match.Make(part + s, part + s).layer = 5;
		}
		GameObject button = Match.Button("Pausem", "Untagged", 100, 100);
		// This is set before the component is added, because the first frame already has to apply
		// the in-player view: Lookmulti enabled, the camera at (0, 0.6, 0) and vincent on layer 1.
		Pausem.cameraview = true;
		button.AddComponent<Pausem>();
		Host.Frame();
		Assert.True(GameObject.Find("Player" + side).GetComponent<Lookmulti>().enabled);
		Assert.Equal(new Vector3(0, 0.6f, 0), GameObject.Find("maincamera" + side).transform.localPosition);
		Assert.Equal(1, GameObject.Find("vincent" + side).layer);
		Scene.Tap(button);
		Assert.False(GameObject.Find("Player" + side).GetComponent<Lookmulti>().enabled);
		Assert.Equal(new Vector3(0, 3, -4.2f), GameObject.Find("maincamera" + side).transform.localPosition);
		Assert.Equal(0, GameObject.Find("Male0" + side).layer);
		Assert.Equal(5, GameObject.Find("Male0" + other).layer);
		Assert.False(GameObject.Find("Player" + other).GetComponent<Lookmulti>().enabled);
	}

	[Fact]
	public void LookersTurnTowardTheBall()
	{
		Host.Reset("Tennis Multi Serve1p");
		Match.Make("Ball(Clone)", "Untagged", null, 10, 0);
		GameObject[] lookers = { Match.Make("Camera0"), Match.Make("Camera1") };
		lookers[0].AddComponent<Lookm>();
		lookers[1].AddComponent<Lookmulti>();
		Host.Run(5f);
		// A forward.x above 0.99 means each looker faces within about 8 degrees of +x (acos 0.99 ≈
		// 8.1°) after 5 s.
		Assert.All(lookers, l => Assert.True(l.transform.forward.x > 0.99f));
	}
}
