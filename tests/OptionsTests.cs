/*
 * Drives the options screen the way a player does and checks what it shows and saves. The single
 * test first fixes every static choice the screen's scripts read. It then builds the labels,
 * slider, checkbox and GUI buttons those scripts find by name or tag, and runs one frame so they
 * load. Next it clicks and taps each control and checks labels, statics, prefs and button tints.
 * Finally the back arrow's click, after a 1.1-second run, must reach the main menu with the
 * choices saved as prefs.
 */
using UnityEngine;
using Xunit;

// the options screen as the player uses it
public class OptionsTests
{
	[Fact]
	public void ChoicesShowOnTheScreenAndTheArrowSavesThemBackToTheMenu()
	{
		// Static choices live on between tests in one process, so each one the screen reads is set
		// here before any script starts.
		Host.Reset("Tennis Menu Options");
		Labelsets.sets = 1;
		Labelgames.games = 3;
		Ont.selected = false;
		Onas.selected = true;
		Offas.selected = false;
		Racquet.racquet = 1;
		Player.player = 2;
		B1.selected = true;
		B3.selected = false;
		UILabel sets = Match.Make("Sets", "labelsets").AddComponent<UILabel>();
		GameObject setsButton = Match.Make("SetsButton");
		setsButton.AddComponent<Labelsets>();
		// The games count is expected to follow this slider value, reading 4 after the next frame
		// even though the static starts at 3.
		Match.Make("Slider", "slidergames").AddComponent<UISlider>().sliderValue = 0.6f;
		GameObject games = Match.Make("Games");
		UILabel gamesLabel = games.AddComponent<UILabel>();
		games.AddComponent<Labelgames>();
		GameObject tutorial = Match.Make("TutorialCheckbox");
		tutorial.AddComponent<UICheckbox>();
		tutorial.AddComponent<Ont>();
		GameObject onas = Match.Button("Onas", "Untagged", 100, 100);
		onas.AddComponent<Onas>();
		GameObject offas = Match.Button("Offas", "Untagged", 300, 100);
		offas.AddComponent<Offas>();
		GameObject b1 = Match.Button("B1", "Untagged", 100, 300);
		b1.AddComponent<B1>();
		GameObject b3 = Match.Button("B3", "Untagged", 300, 300);
		b3.AddComponent<B3>();
		GameObject back = Match.Make("Arrowopt");
		back.AddComponent<Arrowopt>().EMTransition = Scene.Transition();
		Host.Frame();

		// The sets click takes 1 to 3. Tapping Offas turns Onas off. Tapping B3 and then B1 leaves
		// only B1 selected, so the last tap wins.
		setsButton.SendMessage("OnClick");
		tutorial.SendMessage("OnClick");
		Scene.Tap(offas);
		Scene.Tap(b3);
		Scene.Tap(b1);
		Host.Frame();
		Assert.Equal(("3", 3), (sets.text, PlayerPrefs.GetInt("Set")));
		Assert.Equal(("4", 4), (gamesLabel.text, Labelgames.games));
		Assert.True(Ont.selected);
		Assert.Equal((true, false), (Offas.selected, Onas.selected));
		// A chosen button is expected with blue at 0 and the other of its pair at 0.5, so the tint
		// shows the choice.
		Assert.Equal((0f, 0.5f), (offas.guiTexture.color.b, onas.guiTexture.color.b));
		Assert.Equal((true, false), (B1.selected, B3.selected));
		Assert.Equal((0f, 0.5f), (b1.guiTexture.color.b, b3.guiTexture.color.b));

		back.SendMessage("OnClick");
		// The arrow's level change is expected only after a delay, so 1.1 simulated seconds are
		// run before the level is read.
		Host.Run(1.1f);
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
		// Player 2 and racquet 1 were only set as statics at the start, so these prefs show the
		// arrow writing the statics back.
		Assert.Equal((3, 2, 1), (PlayerPrefs.GetInt("Set"), PlayerPrefs.GetInt("Player"), PlayerPrefs.GetInt("Racquet")));
		Assert.Empty(Host.errors);
	}
}

public class LabelCyclingTests
{
	[Fact]
	public void SetsLoadTheSavedChoiceAndClicksSwapOneAndThree()
	{
		Host.Reset("Tennis Menu Options");
		Labelsets.sets = 1;
		// The saved pref 3 differs from the static 1, so a first label of 3 shows that the saved
		// choice wins on load.
		PlayerPrefs.SetInt("Set", 3);
		UILabel label = Match.Make("Sets", "labelsets").AddComponent<UILabel>();
		GameObject button = Match.Make("SetsButton");
		button.AddComponent<Labelsets>();
		foreach (int sets in new[] { 3, 1, 3 })
		{
			Host.Frame();
			Assert.Equal((sets.ToString(), sets, sets), (label.text, Labelsets.sets, PlayerPrefs.GetInt("Set")));
			button.SendMessage("OnClick");
		}
	}

	[Fact]
	public void DifficultyLoadsTheSavedChoiceAndClicksCycleEasyMediumHard()
	{
		Host.Reset("Tennis Menu Options");
		Labeldifficulty.difficulty = 0;
		// Loading pref 1 shows Medium. Clicks then go Hard, Easy and back to Medium, wrapping from
		// 2 to 0, with the pref following each step.
		PlayerPrefs.SetInt("Difficulty", 1);
		UILabel label = Match.Make("Difficulty", "labeldifficulty").AddComponent<UILabel>();
		GameObject button = Match.Make("DifficultyButton");
		button.AddComponent<Labeldifficulty>();
		foreach ((string text, int level) in new[] { ("Medium", 1), ("Hard", 2), ("Easy", 0), ("Medium", 1) })
		{
			Host.Frame();
			Assert.Equal((text, level, level), (label.text, Labeldifficulty.difficulty, PlayerPrefs.GetInt("Difficulty")));
			button.SendMessage("OnClick");
		}
	}
}
