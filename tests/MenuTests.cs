/*
 * Exercises the menu scenes' scripts one at a time. Each test resets the host with a menu level,
 * builds the few named objects a script looks up and presets the statics and prefs it reads. It
 * then sends OnClick or a store message, taps or clicks a button, and runs frames. Statics outlive
 * a test, so each test first sets the ones it checks. Level changes are read from
 * Application.loadedLevelName, which changes only at the end of a frame after a load is asked for.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// the main menu
public class MainMenuTests
{
	[Fact]
	public void PlayAfterTheTutorialClearsTheMatchRemovesTheButtonsAndOpensTheOnePlayerMenu()
	{
		// The Tutorial pref 1 marks the tutorial as done, so Play leads to the one-player menu.
		// The match statics are given values the menu's start must clear.
		Host.Reset("Tennis Menu");
		PlayerPrefs.SetInt("Tutorial", 1);
		Score.game10 = 2;
		Score.punto0 = "30";
		Servizio.serve = false;
		Interact.colpita1 = true;
		Menu1.single = false;
		Exhibition.exhibition = true;
		string[] tags = { "buttontutorial", "buttonexhibition", "buttonoptions", "buttonfb", "buttontw", "buttoninfo" };
		// The six menu buttons are found by these tags, and the click is expected to destroy them
		// all.
		GameObject[] buttons = Array.ConvertAll(tags, tag => Match.Make(tag, tag));
		GameObject music = Match.Make("Music", "audio");
		music.AddComponent<MusicSingleton>();
		GameObject transition = Scene.Transition();
		GameObject play = Match.Make("Play");
		play.AddComponent<Menu1>().EMTransition = transition;
		// One frame runs the menu's start, which resets the match statics: game 0, point "00", the
		// serve flag on and colpita1 off.
		Host.Frame();
		Assert.Equal((0, "00", true, false), (Score.game10, Score.punto0, Servizio.serve, Interact.colpita1));

		// Escape is a one-frame key press, and the menu must answer it with Quit.
		Input.PressKey(KeyCode.Escape);
		Host.Frame();
		Assert.True(Application.quitRequested);

		// The click shows the transition, sets single and clears exhibition at once. The level
		// changes only within the next 0.3 seconds, and the music object survives the load.
		play.SendMessage("OnClick");
		Host.Frame();
		Assert.All(buttons, button => Assert.True(button == null));
		Assert.Equal((true, true, false), (transition.activeInHierarchy, Menu1.single, Exhibition.exhibition));
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
		Host.Run(0.3f);
		Assert.Equal("Tennis Menu 1 Player", Application.loadedLevelName);
		Assert.True(music != null);

		// A second Music object is destroyed in its first frame, so only one stays.
		GameObject again = Match.Make("Music", "audio");
		again.AddComponent<MusicSingleton>();
		Host.Frame();
		Assert.True(again == null);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void PlayTheFirstTimeFadesTheMusicOutThenOpensTheTutorial()
	{
		Host.Reset("Tennis Menu");
		// Without the Tutorial pref, Play fades the menu music. The volume is partway down after
		// one second; after two, the music is gone and the help level has loaded.
		AudioSource music = Scene.Music().audio;
		GameObject play = Match.Make("Play");
		play.AddComponent<Menu1>();
		Host.Frame();

		play.SendMessage("OnClick");
		Host.Run(1f);
		Assert.InRange(music.volume, 0.1f, 0.9f);
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
		Host.Run(1f);
		Assert.True(music == null);
		Assert.Equal("Tennis Help", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}
}

// player and outfit, and the opponent's outfit
public class OutfitTests
{
	[Fact]
	public void ChoosingTheFemalePlayerAndHerOutfitDressesHerInTheMatch()
	{
		Host.Reset("Tennis Menu 1 Player");
		// Player 1 and outfit 1 are the current choices. One click on the player button moves to
		// the female: her symbol at full alpha, the male's at 0.25, her model and racquet on layer
		// 0 and the male's on layer 1.
		Player.player = 1;
		Outfit.outfit = 1;
		Outfit.outfitfem = 1;
		UISprite male = Match.Make("Sym_male").AddComponent<UISprite>();
		UISprite female = Match.Make("Sym_female").AddComponent<UISprite>();
		GameObject maleModel = Scene.Model("Male", "Male01"), femaleModel = Scene.Model("Female", "Female");
		GameObject maleRacquet = Match.Make("RacMale"), femaleRacquet = Match.Make("RacFemale");
		GameObject choose = Match.Make("Player");
		Player player = choose.AddComponent<Player>();
		player.racchettamale = maleRacquet;
		player.racchettafemale = femaleRacquet;
		GameObject outfit = Match.Make("Outfit");
		outfit.AddComponent<Outfit>();
		Host.Frame();

		choose.SendMessage("OnClick");
		Assert.Equal((0.25f, 1f), (male.alpha, female.alpha));
		Assert.Equal((1, 1, 0, 0), (maleModel.layer, maleRacquet.layer, femaleModel.layer, femaleRacquet.layer));
		// The outfit click moves the female outfit from 1 to 2, whose texture is WTFPgrey. The
		// Player and Outfitfem prefs are saved as 2.
		outfit.SendMessage("OnClick");
		Assert.Equal("WTFPgrey", Scene.Texture(femaleModel));
		Assert.Equal((2, 2), (PlayerPrefs.GetInt("Player"), PlayerPrefs.GetInt("Outfitfem")));

		// In the match level Destroymale removes the male model while Destroyfemale keeps the
		// female, and her shirt wears the saved outfit.
		Application.LoadLevel("Tennis Single Serve1p");
		Host.Frame();
		GameObject male00 = Match.Make("Male00"), female00 = Match.Make("Female00");
		male00.AddComponent<Destroymale>();
		female00.AddComponent<Destroyfemale>();
		GameObject shirt = Scene.Model("maglia");
		shirt.AddComponent<Magliasceltafem>();
		Host.Frame();
		Assert.Equal((true, false), (male00 == null, female00 == null));
		Assert.Equal("WTFPgrey", Scene.Texture(shirt));
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(typeof(Maglia), new[] { "White", "Yellow", "Green" })]
	[InlineData(typeof(Magliafem), new[] { "WTFPblue", "WTFPgrey", "WTFPorange" })]
	public void TheOpponentNeverWearsThePlayersOutfit(Type script, string[] outfits)
	{
		// The player wears outfit 2, so the opponent's draw must never be 2. Draw n maps to the
		// nth texture in the row, so a draw of 1 gives White or WTFPblue.
		Outfit.outfit = 2;
		Outfit.outfitfem = 2;
		FieldInfo stop = script.GetField("stoprandom"), random = script.GetField("random");
		for (int i = 0; i < 100; i++)
		{
			Host.Reset("Tennis Single Serve1p");
			// stoprandom is cleared before each build so the script draws again; 100 fresh builds
			// sample its random choice.
			stop.SetValue(null, false);
			GameObject shirt = Scene.Model("maglia");
			Scene.Add(shirt, script);
			Host.Frame();
			int drawn = (int)random.GetValue(null);
			Assert.NotEqual(2, drawn);
			Assert.Equal(outfits[drawn - 1], Scene.Texture(shirt));
		}
	}
}

// the racquet: the wrap and the fallback to the free racquet
public class RacquetTests
{
	GameObject button, male, female;
	EnergyBar power, accuracy;

	/// <summary>
	/// The Racquet pref is written only for a saved value above 0. No frame runs after Build, so
	/// the saved racquet must already show once the button is active.
	/// </summary>
	void Build(int saved = 0)
	{
		Host.Reset("Tennis Menu 1 Player");
		if (saved > 0) PlayerPrefs.SetInt("Racquet", saved);
		male = Scene.Model("RacMale");
		female = Scene.Model("RacFemale");
		power = Match.Make("Racpow").AddComponent<EnergyBar>();
		accuracy = Match.Make("Racacc").AddComponent<EnergyBar>();
		button = Match.Make("Racquet");
		button.SetActive(false);
		Racquet racquet = button.AddComponent<Racquet>();
		racquet.racchettamale = male;
		racquet.racchettafemale = female;
		racquet.energyBarracpow = power.gameObject;
		racquet.energyBarracacc = accuracy.gameObject;
		button.SetActive(true);
	}

	/// <summary>
	/// Checks that the static and the pref agree, that both models wear the same texture, and that
	/// the ability statics match what the two bars show.
	/// </summary>
	void AssertShown(int racquet, string texture, int pow, int acc)
	{
		Assert.Equal((racquet, racquet), (Racquet.racquet, PlayerPrefs.GetInt("Racquet")));
		Assert.Equal((texture, texture), (Scene.Texture(male), Scene.Texture(female)));
		Assert.Equal((pow, acc, pow, acc), (Abilitypoint.Racpow, Abilitypoint.Racacc, power.valueCurrent, accuracy.valueCurrent));
	}

	[Fact]
	public void ClickChoosesTheNextRacquetAndTheMatchDressesIt()
	{
		// Racquet 1 clicked once becomes racquet 2: green, power 15, accuracy 5. A racchetta built
		// in the match then wears that green texture.
		Racquet.racquet = 1;
		Build();
		button.SendMessage("OnClick");
		AssertShown(2, "tennis_racket_green", 15, 5);

		Application.LoadLevel("Tennis Single Serve1p");
		Host.Frame();
		GameObject racchetta = Scene.Model("racchetta");
		racchetta.AddComponent<Racchettascelta>();
		Assert.Equal("tennis_racket_green", Scene.Texture(racchetta));
	}

	[Fact]
	public void TheSavedRacquetLoadsAndClickWrapsFromNineToOne()
	{
		// The static says 4, but the saved 9 must win: black, at 100 and 100. One click wraps it
		// to 1: yellow, at 10 and 10.
		Racquet.racquet = 4;
		Build(saved: 9);
		AssertShown(9, "tennis_racket_black", 100, 100);
		button.SendMessage("OnClick");
		AssertShown(1, "tennis_racket_yellow", 10, 10);
	}

	[Theory]
	[InlineData(typeof(Continue), false, 1, 10)]
	[InlineData(typeof(Continue), true, 9, 100)]
	[InlineData(typeof(Arrowopt), false, 1, 10)]
	[InlineData(typeof(Arrowopt), true, 9, 100)]
	public void LeavingSavesTheRacquetOnlyIfBoughtElseTheFreeOne(Type script, bool bought, int saved, int values)
	{
		Host.Reset("Tennis Menu 1 Player");
		// Racquet 9 at 100 is kept on leaving only when the buyracket8 pref is set. Otherwise the
		// free racquet 1 at 10 is saved, and 1.1 seconds lets the leaving finish.
		Continue.fadingin = false;
		Scene.Music();
		GameObject leave = Match.Make(script.Name);
		script.GetField("EMTransition").SetValue(Scene.Add(leave, script), Scene.Transition());
		Host.Frame();
		Racquet.racquet = 9;
		Abilitypoint.Racpow = Abilitypoint.Racacc = 100;
		if (bought) PlayerPrefs.SetInt("buyracket8", 1);

		leave.SendMessage("OnClick");
		Host.Run(1.1f);
		Assert.Equal((saved, saved), (Racquet.racquet, PlayerPrefs.GetInt("Racquet")));
		Assert.Equal((values, values), (PlayerPrefs.GetInt("Racpow"), PlayerPrefs.GetInt("Racacc")));
		Assert.Empty(Host.errors);
	}
}

// ability points: the points' bounds, the likes and the purchases
public class AbilityPointTests
{
	GameObject button;
	EnergyBar bar;
	UILabel label;

	/// <summary>
	/// Builds the AP label, found by its tag abilitypoint, and a bar. The script's energyBar is set
	/// through reflection so one builder serves every script type in the rows.
	/// </summary>
	void Build(Type script)
	{
		Host.Reset("Tennis Menu 1 Player");
		label = Match.Make("AP", "abilitypoint").AddComponent<UILabel>();
		bar = Match.Make("Bar").AddComponent<EnergyBar>();
		button = Match.Make(script.Name);
		script.GetField("energyBar").SetValue(Scene.Add(button, script), bar.gameObject);
	}

	static FieldInfo Skill(string skill) { return typeof(Abilitypoint).GetField(skill); }

	/// <summary>
	/// APmax is set to 30 each time; a refund may not pass it.
	/// </summary>
	static void Set(string skill, int value, int ap)
	{
		Skill(skill).SetValue(null, value);
		Abilitypoint.AP = ap;
		Abilitypoint.APmax = 30;
	}

	void Click(string skill, int ap, int value, string text, int shown)
	{
		button.SendMessage("OnClick");
		Assert.Equal((ap, value, text, shown), (Abilitypoint.AP, (int)Skill(skill).GetValue(null), label.text, bar.valueCurrent));
	}

	[Fact]
	public void SavedPointsShowAndSpendingAndALikeMoveThem()
	{
		// The saved prefs, AP 3 and Accuracy 27, must replace the statics 99 and 0 in the first
		// frame, on the label and on the bar.
		Host.Reset("Tennis Menu 1 Player");
		Abilitypoint.AP = 99;
		Abilitypoint.Accuracy = 0;
		PlayerPrefs.SetInt("AP", 3);
		PlayerPrefs.SetInt("APmax", 30);
		PlayerPrefs.SetInt("Accuracy", 27);
		GameObject points = Match.Make("AP", "abilitypoint");
		UILabel shown = points.AddComponent<UILabel>();
		points.AddComponent<Abilitypoint>();
		EnergyBar accuracy = Match.Make("Accuracybar").AddComponent<EnergyBar>();
		GameObject plus = Match.Make("Accuracyplus");
		plus.AddComponent<Accuracyplus>().energyBar = accuracy.gameObject;
		GameObject like = Match.Make("Likelink");
		like.AddComponent<Likelink>();
		Host.Frame();
		Assert.Equal(("3", 27), (shown.text, accuracy.valueCurrent));

		plus.SendMessage("OnClick");
		Assert.Equal((2, 28, "2", 28), (Abilitypoint.AP, Abilitypoint.Accuracy, shown.text, accuracy.valueCurrent));
		// Two clicks on the like give its 30 points only once: 3 - 1 + 30 = 32 AP and 30 + 30 = 60
		// APmax.
		like.SendMessage("OnClick");
		like.SendMessage("OnClick");
		Host.Frame();
		Assert.Equal((32, 60, "32"), (Abilitypoint.AP, Abilitypoint.APmax, shown.text));
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(typeof(Accuracyplus), "Accuracy")]
	[InlineData(typeof(Strengthplus), "Strength")]
	[InlineData(typeof(Speedplus), "Speed")]
	public void PlusSpendsAPointButNotTheLastBeyondNoneOrASkillOf100(Type script, string skill)
	{
		Build(script);
		// A skill of 99 with 1 point: the click spends it, leaving 0 AP and a skill of 100. With 0
		// AP the click spends nothing and the skill stays 50; at 100 the 5 points are kept. A
		// refused click leaves the bar and label at their last shown values, 100 and "0".
		Set(skill, 99, ap: 1);
		Host.Frame();
		Assert.Equal(99, bar.valueCurrent);
		Click(skill, 0, 100, "0", 100);
		Set(skill, 50, ap: 0);
		Click(skill, 0, 50, "0", 100);
		Set(skill, 100, ap: 5);
		Click(skill, 5, 100, "0", 100);
	}

	[Theory]
	[InlineData(typeof(Accuracyless), "Accuracy")]
	[InlineData(typeof(Strengthless), "Strength")]
	[InlineData(typeof(Speedless), "Speed")]
	public void LessRefundsAPointButNotBelowASkillOf0OrAboveAPmax(Type script, string skill)
	{
		Build(script);
		// A skill of 1 with 29 points: the refund gives 30 AP and a skill of 0. At AP 30, equal to
		// APmax, the refund is refused, and it is refused at a skill of 0 too. The label and bar
		// keep showing 30 and 0.
		Set(skill, 1, ap: 29);
		Host.Frame();
		Assert.Equal(1, bar.valueCurrent);
		Click(skill, 30, 0, "30", 0);
		Set(skill, 5, ap: 30);
		Click(skill, 30, 5, "30", 0);
		Set(skill, 0, ap: 10);
		Click(skill, 10, 0, "30", 0);
	}

	[Theory]
	[InlineData(typeof(Likelink), 30)]
	[InlineData(typeof(Likerate), 30)]
	[InlineData(typeof(Liketweet), 30)]
	public void ALikeGivesItsPointsOnce(Type script, int points)
	{
		// The second click and frame must add nothing: each like raises both AP and APmax by 30
		// only once.
		Host.Reset("Tennis Menu 1 Player");
		Abilitypoint.AP = 5;
		Abilitypoint.APmax = 30;
		GameObject like = Match.Make(script.Name);
		Scene.Add(like, script);
		for (int i = 0; i < 2; i++)
		{
			like.SendMessage("OnClick");
			Host.Frame();
		}
		Assert.Equal((5 + points, 30 + points), (Abilitypoint.AP, Abilitypoint.APmax));
	}

	[Fact] // the store's flag "APstore" is turned into 100 AP once, then consumed
	public void LikebuyGivesItsHundredPointsOnceAClick()
	{
		// 105 and 130 are the starting 5 and 30, each plus the 100 points.
		Host.Reset("Tennis Menu 1 Player");
		Abilitypoint.AP = 5;
		Abilitypoint.APmax = 30;
		GameObject like = Match.Make("Likebuy");
		like.AddComponent<Likebuy>();
		like.SendMessage("OnClick");
		Host.Run(0.1f);
		Assert.Equal((105, 130), (Abilitypoint.AP, Abilitypoint.APmax));
		Assert.False(PlayerPrefs.HasKey("APstore"));
	}

	[Fact]
	public void NewtourClearsThePrefsAndResetsThePoints()
	{
		// Newtour must delete the prefs, set AP and APmax to 30, and set every skill and racquet
		// value to 0.
		Host.Reset("Tennis Menu 1 Player");
		PlayerPrefs.SetInt("AP", 7);
		PlayerPrefs.SetInt("Tutorial", 1);
		Abilitypoint.AP = 7;
		Abilitypoint.APmax = 90;
		Abilitypoint.Accuracy = Abilitypoint.Strength = Abilitypoint.Speed = Abilitypoint.Racpow = Abilitypoint.Racacc = 40;
		GameObject newtour = Match.Make("Newtour");
		newtour.AddComponent<Newtour>();
		newtour.SendMessage("OnClick");
		Assert.False(PlayerPrefs.HasKey("AP") || PlayerPrefs.HasKey("Tutorial"));
		Assert.Equal((30, 30, 0, 0, 0, 0, 0), (Abilitypoint.AP, Abilitypoint.APmax, Abilitypoint.Accuracy, Abilitypoint.Strength, Abilitypoint.Speed, Abilitypoint.Racpow, Abilitypoint.Racacc));
	}

	[Theory]
	[InlineData(typeof(Buyracquet), "Purchase3")]
	[InlineData(typeof(Buytour), "Purchase")]
	[InlineData(typeof(Likebuy), "Purchase")]
	[InlineData(typeof(Continue), "Purchase")]
	public void AnUnpaidPurchaseShowsTheWaitPanelForThreeSecondsAndBuysNothing(Type script, string purchase)
	{
		Host.Reset("Tennis Menu 1 Player");
		// AP 5 and racquet 1 are the values no unpaid purchase may change.
		Continue.wait = 2;
		Continue.fadingin = false;
		Abilitypoint.AP = 5;
		Racquet.racquet = 1;
		GameObject panel = Match.Make("Wait");
		panel.SetActive(false);
		GameObject tour = Match.Make("Continue");
		tour.AddComponent<Continue>().panelwait = panel;
		GameObject buyer = script == typeof(Continue) ? tour : Scene.Add(Match.Make(script.Name), script).gameObject;
		Host.Frame();
		// Canbuy is set after the first frame, so it is the value the purchase message sees.
		PlayerPrefs.SetInt("Canbuy", 0); // the store's answer: not paid

		buyer.SendMessage(purchase);
		// The wait panel must still be on at 2.9 seconds and off at 3.1.
		Host.Run(2.9f);
		Assert.True(panel.activeInHierarchy);
		Host.Run(0.2f);
		Assert.False(panel.activeInHierarchy);
		Assert.Equal((5, 1), (Abilitypoint.AP, Racquet.racquet));
		Assert.DoesNotContain(Enumerable.Range(1, 8), n => PlayerPrefs.HasKey("buyracket" + n));
		Assert.False(PlayerPrefs.HasKey("APstore"));
		Assert.Empty(Host.errors);
	}
}

// the menu fades
public class MenuFadeTests
{
	/// <summary>
	/// Makes 100 by 100 buttons in a row at the given y, spaced 200 pixels apart from x = 100.
	/// </summary>
	static GameObject[] Buttons(float y, params string[] names)
	{
		return names.Select((name, i) => Match.Button(name, "Untagged", 100 + 200 * i, y)).ToArray();
	}

	/// <summary>
	/// A faded-out button has its texture disabled and an alpha of at most 0.
	/// </summary>
	static void AssertFadedOut(GameObject[] menu)
	{
		Assert.All(menu, b => Assert.True(!b.guiTexture.enabled && b.guiTexture.color.a <= 0, b.name));
	}

	[Fact]
	public void ATapOnTourFadesItsMenuOutAndTheTourArrowFadesTheOnePlayerMenuBackIn()
	{
		Host.Reset("Tennis Menu 1 Player");
		// The fade flags are statics, cleared so no fade left over from another test is still
		// running.
		Playtour.fadingin = Playtour.fadingout = Arrowtour.fadingin = Newgame.fadingout = false;
		GameObject[] main = Buttons(100, "Tour", "Exhibition", "Game", "Arrow1pl");
		GameObject[] tour = Buttons(300, "Arrowtour", "New Game", "Continue", "Game1");
		main[0].AddComponent<Playtour>();
		tour[0].AddComponent<Arrowtour>();
		tour[1].AddComponent<Newgame>();
		Host.Frame();

		// After 1.2 seconds the main menu is faded out, with Tour's blue at 0, and the tour menu
		// shows at alpha 0.5. The tour arrow reverses this over two periods of 1.2 seconds.
		Scene.Tap(main[0]);
		Host.Run(1.2f);
		AssertFadedOut(main);
		Assert.Equal(0f, main[0].guiTexture.color.b);
		Assert.All(tour, b => Assert.Equal((true, 0.5f), (b.guiTexture.enabled, b.guiTexture.color.a)));

		Scene.Tap(tour[0]);
		Host.Run(1.2f);
		AssertFadedOut(tour);
		Host.Run(1.2f);
		Assert.All(main, b => Assert.Equal((true, 0.5f), (b.guiTexture.enabled, b.guiTexture.color.a)));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void ATapOnTheArrowSwitchesToTheMenuMusicAndLeavesTheExhibition()
	{
		// The exhibition's music on Single is playing. The tap must stop it, play the menu music
		// on the Main Camera and clear the exhibition flag, with no frame run after it.
		Host.Reset("Tennis Menu Exhibition");
		Exhibition.exhibition = true;
		AudioSource single = Match.Make("Single").AddComponent<AudioSource>();
		single.Play();
		AudioSource menu = Match.Make("Main Camera").AddComponent<AudioSource>();
		GameObject arrow = Match.Button("Arrow", "Untagged", 100, 100);
		arrow.AddComponent<Arrow>();
		Host.Frame();

		Scene.Tap(arrow);
		Assert.Equal((false, true, false), (single.isPlaying, menu.isPlaying, Exhibition.exhibition));
	}
}
