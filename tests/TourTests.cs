/*
 * Covers the single-player tour's menus and levels. Levels holds shared helpers that run simulated
 * time, build a drawn object carrying a script, read int prefs and read the four surface flags.
 * TourTests loads the tour menu with chosen Tour and Rank prefs and checks its labels, surface
 * flags and the Continue path into a match. RoundTests checks the round screen's opponent draw and
 * delayed start, and MatchEndTests ends a match through Winner0 or Winner1 and follows the levels
 * and prefs after it. SurfaceTests and StadiumTests check how courts and stadium pieces are
 * dressed.
 */
using UnityEngine;
using Xunit;

public static class Levels
{
	/// <summary>
	/// Reports the level loaded once the given seconds have run, so a test can first see a level
	/// still waiting and then see the change.
	/// </summary>
	public static string After(float seconds)
	{
		Host.Run(seconds);
		return Application.loadedLevelName;
	}

	/// <summary>
	/// The object is named after the script type and gets a Renderer from Scene.Model, so texture
	/// checks can read its material.
	/// </summary>
	public static GameObject With<T>() where T : Component, new()
	{
		GameObject go = Scene.Model(typeof(T).Name);
		go.AddComponent<T>();
		return go;
	}

	/// <summary>
	/// PlayerPrefs.GetInt gives 0 for a missing key, so prefs never set read as 0 here.
	/// </summary>
	public static int[] Prefs(params string[] keys) { return System.Array.ConvertAll(keys, PlayerPrefs.GetInt); }

	/// <summary>
	/// The order clay, grass, hardb, hardg is the flag index used by TournamentSetsItsSurface.
	/// </summary>
	public static bool[] Surface() { return new[] { Clay.clay, Grass.grass, Hardb.hardb, Hardg.hardg }; }
}

public class TourTests
{
	/// <summary>
	/// The Tour and Rank prefs are written before Tour is added, so its first frame reads them. The
	/// labels come back in the order of this tag list, which Texts keeps.
	/// </summary>
	static UILabel[] Menu(int tour, int rank)
	{
		Host.Reset("Tennis Menu 1 Player");
		PlayerPrefs.SetInt("Tour", tour);
		PlayerPrefs.SetInt("Rank", rank);
		UILabel[] labels = System.Array.ConvertAll(new[] { "labeltournament", "labeltour", "labelsurface", "labelrank" }, tag => Match.Add<UILabel>(Match.Make(tag, tag)));
		GameObject gallery = Match.Make("Gallery");
		gallery.AddComponent<UniflowGallery>();
		gallery.AddComponent<Tour>();
		return labels;
	}

	static string[] Texts(UILabel[] labels) { return System.Array.ConvertAll(labels, l => l.text); }

	[Fact]
	public void TourMenuShowsTournamentAndContinueStartsTheMatch()
	{
		UILabel[] labels = Menu(8, 40);
		Scene.Music();
		GameObject fade = Scene.Transition();
		GameObject button = Match.Make("Continue");
		button.AddComponent<Continue>().EMTransition = fade;
		// AP is set only as a static, so pref AP at 17 after the click shows Continue saving it.
		Abilitypoint.AP = 17;
		Host.Frame();
		Assert.Equal(new[] { "8/13", "London", "Surface: Grass", "40" }, Texts(labels));
		Assert.Equal(new[] { false, true, false, false }, Levels.Surface());
		// For tournament 8 the gallery's static is expected at 7, one below the tour number.
		Assert.Equal(7, UniflowGallery.tour);

		button.SendMessage("OnClick");
		// One second after the click the menu is still loaded with the fade showing; two seconds
		// more reach the match level.
		Assert.Equal("Tennis Menu 1 Player", Levels.After(1f));
		Assert.True(fade.activeInHierarchy);
		Assert.Equal(17, PlayerPrefs.GetInt("AP"));
		Assert.Equal("Tennis Single Serve1p", Levels.After(2f));
		Assert.Empty(Host.errors);
	}

	[Fact] // pref "Tour" 14 after the Masters: a new season from tournament 1 at rank 100
	public void StartsOverAfterTournament13()
	{
		// Tour 14 must start a new season: the statics and both prefs become tournament 1 and rank
		// 100.
		UILabel[] labels = Menu(14, 3);
		Host.Frame();
		Assert.Equal((1, 100), (Tour.tour, Tour.rank));
		Assert.Equal(new[] { 1, 100 }, Levels.Prefs("Tour", "Rank"));
		Assert.Equal(new[] { "1/13", "Australia", "Surface: Hard", "100" }, Texts(labels));
	}

	[Fact]
	public void RankNeverFallsBelowOne()
	{
		// A saved rank of 0 is expected to be raised to 1 in the static, the pref and the label.
		UILabel[] labels = Menu(5, 0);
		Host.Frame();
		Assert.Equal((5, 1), (Tour.tour, Tour.rank));
		Assert.Equal(1, PlayerPrefs.GetInt("Rank"));
		Assert.Equal("1", labels[3].text);
	}

	/// <summary>
	/// flag is the index of the one surface flag expected true, so carpet at tour 9 sets hardg and
	/// hard at tour 13 sets hardb.
	/// </summary>
	[Theory]
	[InlineData(5, "Madrid", "Surface: Clay", 0)]
	[InlineData(9, "Toronto", "Surface: Carpet", 3)]
	[InlineData(13, "Masters", "Surface: Hard", 2)]
	public void TournamentSetsItsSurface(int tour, string name, string surface, int flag)
	{
		UILabel[] labels = Menu(tour, 60);
		Host.Frame();
		Assert.Equal(new[] { tour + "/13", name, surface, "60" }, Texts(labels));
		Assert.Equal(new[] { flag == 0, flag == 1, flag == 2, flag == 3 }, Levels.Surface());
	}
}

public class RoundTests
{
	static readonly string[] Men = { "R. Federer", "R. Nadal", "N. Djokovic", "A. Murray", "J. Del Potro", "D. Ferrer", "T. Berdych", "S. Wawrinka", "J. Tsonga", "M. Raonic" };
	static readonly string[] Women = { "S. Williams", "V. Azarenka", "N. Li", "M. Sharapova", "A. Radwanska", "P. Kvitova", "S. Errani", "J. Jankovic", "A. Kerber", "C. Wozniacki" };

	[Theory] // round 5 of the tour (pref "Round") or of an exhibition (pref "Roundexh"): opponents 1..10
	[InlineData(false, 1)]
	[InlineData(true, 0)]
	public void Round5OpponentIsTopTenOfPlayersGender(bool exhibition, int player)
	{
		// Forty seeds draw many opponents; each must come from the list of the player's gender,
		// where pref Player 1 picks Men and 0 picks Women.
		for (int seed = 0; seed < 40; seed++)
		{
			Host.Reset("Tennis Round");
			Exhibition.exhibition = exhibition;
			PlayerPrefs.SetInt("Player", player);
			PlayerPrefs.SetInt(exhibition ? "Roundexh" : "Round", 5);
			// The other mode's round pref is set to 1, so round 5 can only come from the pref of
			// the mode under test.
			PlayerPrefs.SetInt(exhibition ? "Round" : "Roundexh", 1);
			Random.seed = seed;
			Match.Make("Round").AddComponent<Round>();
			Host.Frame();
			Assert.Equal(5, Round.turno);
			Assert.Contains(PlayerPrefs.GetString("Opponent"), player == 1 ? Men : Women);
		}
	}

	[Theory] // the match activates after the waits and the music's fade, or with no music at the waits' end
	[InlineData(true, 9.6f)]
	[InlineData(false, 8.6f)]
	public void ResetsScoreAndStartsMatchAfterWaitAndMusicFade(bool music, float wait)
	{
		Host.Reset("Tennis Round");
		Exhibition.exhibition = false;
		PlayerPrefs.SetInt("Round", 2);
		if (music) Scene.Music();
		(Score.game11, Score.punto0, Score.setn1, Score.tiebreak, Interact.colpita1) = (2, "40", 1, true, true);
		Match.Make("Round").AddComponent<Round>();
		Host.Frame();
		Assert.Equal((0, "00", 0, false, false), (Score.game11, Score.punto0, Score.setn1, Score.tiebreak, Interact.colpita1));
		// With music the level still holds at 9.6 seconds, without it at 8.6, and 1.5 seconds more
		// must reach the match.
		Assert.Equal("Tennis Round", Levels.After(wait));
		Assert.Equal("Tennis Single Serve1p", Levels.After(1.5f));
		Assert.Empty(Host.errors);
	}
}

public class MatchEndTests
{
	/// <summary>
	/// Builds a match at rank 50 in the given mode and round and turns on the winner script. One
	/// frame must switch Score off, and the level must still hold at 2.4 seconds, so callers then
	/// run 0.2 seconds to see where it leads.
	/// </summary>
	static T EndMatch<T>(bool exhibition, int tour, int turno, string opponent = "R. Nadal") where T : Behaviour
	{
		Match.Build();
		Host.Frame();
		Exhibition.exhibition = exhibition;
		(Tour.tour, Tour.rank, Round.turno) = (tour, 50, turno);
		PlayerPrefs.SetInt(exhibition ? "Roundexh" : "Round", turno);
		if (opponent != null) PlayerPrefs.SetString("Opponent", opponent);
		Match.scoreboard.GetComponent<Score>().enabled = true;
		T winner = Match.scoreboard.GetComponent<T>();
		winner.enabled = true;
		Host.Frame();
		Assert.False(Match.scoreboard.GetComponent<Score>().enabled);
		Assert.Equal("Tennis Single Serve1p", Levels.After(2.4f));
		return winner;
	}

	/// <summary>
	/// Returns null while the win message is hidden, otherwise the text of the first UILabel under
	/// it.
	/// </summary>
	static string WinnerShown()
	{
		WinMSG message = Match.scorePanel.GetComponent<HUDManager>().winMSG;
		return message.gameObject.activeInHierarchy ? ((UILabel)message.GetComponentInChildren(typeof(UILabel))).text : null;
	}

	/// <summary>
	/// Presses and releases the mouse at the screen origin over two frames; Victory and Final are
	/// expected to react to it.
	/// </summary>
	static void Click()
	{
		Input.SetMouse(Vector3.zero, true);
		Host.Frame();
		Input.SetMouse(Vector3.zero, false);
		Host.Frame();
	}

	/// <summary>
	/// Losing round 3 in the tour is expected to take rank 50 to 44, add 6 AP, step Tour on by one
	/// and reset Round to 1. Tour 13 leads to the final, while an exhibition returns to the menu
	/// and only resets Roundexh. With no opponent pref the message reads Player 2.
	/// </summary>
	[Theory] // prefs Rank, AP, Tour, Round, Roundexh after the opponent took the match in round 3
	[InlineData(false, 5, "Tennis Menu 1 Player", new[] { 44, 6, 6, 1, 0 }, "R. Nadal")]
	[InlineData(false, 13, "Tennis Final", new[] { 44, 6, 14, 1, 0 }, null)]
	[InlineData(true, 5, "Tennis Menu", new[] { 0, 0, 0, 0, 1 }, "R. Nadal")]
	public void Winner0EndsTheTournamentOrExhibition(bool exhibition, int tour, string level, int[] prefs, string opponent)
	{
		Winner0 winner = EndMatch<Winner0>(exhibition, tour, 3, opponent);
		Assert.True(winner.vittoria0.isPlaying);
		Assert.Equal(opponent ?? "Player 2", WinnerShown());
		Assert.Equal(level, Levels.After(0.2f));
		Assert.Equal(prefs, Levels.Prefs("Rank", "AP", "Tour", "Round", "Roundexh"));
		Assert.Equal(1, Round.turno);
		Assert.False(Exhibition.exhibition);
		Assert.Empty(Host.errors);
	}

	/// <summary>
	/// A won round is expected to step only the playing mode's round pref, from 2 to 3; winning
	/// round 5 leads to the victory level with the round left at 5.
	/// </summary>
	[Theory] // prefs Round, Roundexh after the player took the match
	[InlineData(false, 2, "Tennis Round", 3, 3, 0)]
	[InlineData(true, 2, "Tennis Round", 3, 0, 3)]
	[InlineData(false, 5, "Tennis Victory", 5, 5, 0)]
	public void Winner1MovesToNextRoundOrVictory(bool exhibition, int turno, string level, int next, int round, int roundexh)
	{
		Winner1 winner = EndMatch<Winner1>(exhibition, 5, turno);
		Assert.True(winner.vittoria1.isPlaying);
		Assert.Equal("Player 1", WinnerShown());
		Assert.Equal(level, Levels.After(0.2f));
		Assert.Equal(next, Round.turno);
		Assert.Equal(new[] { round, roundexh }, Levels.Prefs("Round", "Roundexh"));
		Assert.Empty(Host.errors);
	}

	/// <summary>
	/// A tournament victory is expected to take rank 50 to 40 and step Tour on. Tour 13 leads to
	/// the final, and an exhibition only resets Roundexh.
	/// </summary>
	[Theory] // prefs Rank, Tour, Round, Roundexh after the click on the tournament's victory
	[InlineData(false, 4, "Tennis Menu 1 Player", new[] { 40, 5, 1, 0 })]
	[InlineData(false, 13, "Tennis Final", new[] { 40, 14, 1, 0 })]
	[InlineData(true, 4, "Tennis Menu", new[] { 0, 0, 0, 1 })]
	public void VictoryLeadsBackToTheMenus(bool exhibition, int tour, string level, int[] prefs)
	{
		Host.Reset("Tennis Victory");
		Exhibition.exhibition = exhibition;
		(Tour.tour, Tour.rank, Round.turno) = (tour, 50, 5);
		Scene.Music();
		Victory victory = Match.Make("Victory").AddComponent<Victory>();
		victory.EMTransition = Scene.Transition();
		Click();
		Assert.Equal("Tennis Victory", Levels.After(1f));
		Assert.Equal(level, Levels.After(1f));
		Assert.Equal(prefs, Levels.Prefs("Rank", "Tour", "Round", "Roundexh"));
		Assert.Equal(1, Round.turno);
		Assert.False(Exhibition.exhibition);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void FinalShowsFinalRankAndLeadsToMenu()
	{
		Host.Reset("Tennis Final");
		Tour.rank = 7;
		Exhibition.exhibition = true;
		Scene.Music();
		GameObject go = Match.Make("Final");
		UILabel label = go.AddComponent<UILabel>();
		go.AddComponent<Final>().EMTransition = Scene.Transition();
		Host.Frame();
		// The final rank comes from the Tour.rank static; the click must then clear the exhibition
		// flag and return to the main menu.
		Assert.Equal("   Your Final Rank:    \n 7 \n\n Thanks for playing! ", label.text);
		Click();
		Assert.Equal("Tennis Menu", Levels.After(2f));
		Assert.False(Exhibition.exhibition);
	}
}

public class SurfaceTests
{
	/// <summary>
	/// Each of the four PhysicMaterials is a separate object, so Assert.Same shows exactly which
	/// one the court was given.
	/// </summary>
	static GameObject MenuCourt(out Materiale physics)
	{
		GameObject court = Levels.With<Texturedm>();
		court.AddComponent<Collider>();
		physics = court.AddComponent<Materiale>();
		(physics.grassmaterial, physics.claymaterial, physics.hardbmaterial, physics.hardgmaterial) = (new PhysicMaterial(), new PhysicMaterial(), new PhysicMaterial(), new PhysicMaterial());
		return court;
	}

	/// <summary>
	/// Sets the clay and grass flags as given and always clears both hard flags.
	/// </summary>
	static void Surface(bool clay, bool grass) { (Clay.clay, Grass.grass, Hardb.hardb, Hardg.hardg) = (clay, grass, false, false); }

	[Fact]
	public void ChosenSurfaceDressesMenuCourtAndExhibitionCourt()
	{
		Host.Reset("Tennis Menu Exhibition");
		Surface(false, true);
		(Materiale.material, Materiale.material1) = (0, 0);
		GameObject court = MenuCourt(out Materiale physics);
		Host.Frame();
		Assert.Equal("grass", Scene.Texture(court));
		Assert.Same(physics.grassmaterial, court.collider.material);

		// Clicking Clay is expected to leave only the clay flag set and to switch both the court's
		// texture and its bounce on the next frame.
		Match.Make("Clay").AddComponent<Clay>().gameObject.SendMessage("OnClick");
		Host.Frame();
		Assert.Equal(new[] { true, false, false, false }, Levels.Surface());
		Assert.Equal("clay", Scene.Texture(court));
		Assert.Same(physics.claymaterial, court.collider.material);

		// Tour 8 is a grass tournament, yet in an exhibition the match court shows the clay chosen
		// in the menu.
		Exhibition.exhibition = true;
		Tour.tour = 8;
		Host.Reset("Tennis Single Serve1p");
		court = Levels.With<Textured>();
		Host.Frame();
		Assert.Equal("clay", Scene.Texture(court));
	}

	[Fact]
	// clay chosen in an earlier exhibition, then a tour on grass: the menu court's bounce must follow a new click
	public void MenuCourtBounceFollowsClickAfterTourChangedSurface()
	{
		Host.Reset("Tennis Menu Exhibition");
		Surface(false, true);
		(Materiale.material, Materiale.material1) = (4, 4);
		GameObject court = MenuCourt(out Materiale physics);
		Host.Frame();
		Match.Make("Clay").AddComponent<Clay>().gameObject.SendMessage("OnClick");
		Host.Frame();
		Assert.Equal("clay", Scene.Texture(court));
		Assert.Same(physics.claymaterial, court.collider.material);
	}

	[Fact] // in the tour the court is the tournament's, whatever surface an exhibition left chosen
	public void TourCourtFollowsTournament()
	{
		Host.Reset("Tennis Single Serve1p");
		Surface(true, false);
		Exhibition.exhibition = false;
		// With clay left chosen, tour 9 must still give the court the hardcg texture, because tour
		// play follows the tournament.
		Tour.tour = 9;
		GameObject court = Levels.With<Textured>();
		Host.Frame();
		Assert.Equal("hardcg", Scene.Texture(court));
	}
}

public class StadiumTests
{
	[Fact]
	public void Tournament12DressesStadiumAndRemovesSkyAndNewStadium()
	{
		Host.Reset("Tennis Single Serve1p");
		Tour.tour = 12;
		GameObject[] dressed = { Levels.With<Stadium>(), Levels.With<Stadium1>(), Levels.With<Stadium2>(), Levels.With<Bordi>() };
		// Unity's == reports destroyed objects as null, so these checks see which pieces the
		// scripts removed after one frame.
		GameObject sky = Levels.With<Sky>(), oldStadium = Levels.With<Stadiovecchioselect>(), newStadium = Levels.With<Stadionuovoselect>();
		Host.Frame();
		Assert.Equal(new[] { "paris bercy", "seats", "rails", "bordi2" }, System.Array.ConvertAll(dressed, Scene.Texture));
		Assert.True(sky == null);
		Assert.True(newStadium == null);
		Assert.False(oldStadium == null);
	}

	[Fact] // each tournament keeps the old or the new stadium, the new one with one of its four cylinders
	public void EachTournamentKeepsOneStadium()
	{
		// The loop variable is the static itself, so each freshly reset level reads the tournament
		// under test.
		for (Tour.tour = 1; Tour.tour <= 13; Tour.tour++)
		{
			Host.Reset("Tennis Single Serve1p");
			GameObject oldStadium = Levels.With<Stadiovecchioselect>(), newStadium = Levels.With<Stadionuovoselect>();
			GameObject[] cylinders = { Levels.With<Stadionuovocilindro1>(), Levels.With<Stadionuovocilindro2>(), Levels.With<Stadionuovocilindro3>(), Levels.With<Stadionuovocilindro4>() };
			Host.Frame();
			Assert.True((oldStadium == null) != (newStadium == null), "tour " + Tour.tour);
			// A kept new stadium must keep exactly one of its four cylinders and lose the other
			// three.
			if (newStadium != null) Assert.Single(cylinders, c => c != null);
		}
	}
}
