/*
 * Drives the menu scenes by clicking their buttons and checks which scene each click loads. It
 * also checks what the main menu writes to and reads from LEVEL.txt and MAX.txt, which level
 * buttons the select screens show for a saved MAX, and what the escape key does. The loaded scene
 * is read from Application.loadedLevelName after Program.Run, which has already run the frame
 * after the click, plus the new scene's first frame when one loaded.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests {
	[Fact]
	public void FirstRunWritesIntroAndPlayLoadsIt () {
		Open ("main");
		// With no LEVEL.txt in the folder, opening main writes "intro".
		Assert.Equal ("intro", File.ReadAllText (Save ("LEVEL.txt")));
		Program.Run ("click playbuttonmain");
		Assert.Equal ("intro", Application.loadedLevelName);
	}

	[Fact]
	public void PlayContinuesTheLevelInTheLevelFile () {
		Open ("main", "LEVEL.txt", "level2_2");
		Program.Run ("click playbuttonmain");
		Assert.Equal ("level2_2", Application.loadedLevelName);
	}

	[Fact]
	public void MainShowsLevelsOnlyOnceMaxExists () {
		Open ("main");
		Assert.Null (GameObject.Find ("LEVELS"));
		File.WriteAllText (Save ("MAX.txt"), "level1_2");
		Load ("main");
		Assert.NotNull (GameObject.Find ("LEVELS"));
	}

	[Fact]
	public void MenuButtonsLoadTheirScenesAndOpenTheirAddresses () {
		Open ("intro");
		// Pairs of button method and the scene it should load; the "about" method loads the
		// "about" scene. Each click is made from a freshly loaded intro.
		string[] buttons = { "playFirst", "level1", "levelselector", "levelSelect", "backbutton", "main", "about", "about",
			"NEXTSET", "levelSelect2", "NEXTSETICE", "levelSelect3", "NEXTSETLAST", "levelSelect4",
			"gotoLandofDead", "level2", "gotoLandofICE", "level3", "gotoLandoflast", "level4" };
		for (int i = 0; i < buttons.Length; i += 2) {
			Load ("intro");
			Program.Run ("click " + buttons[i]);
			Assert.Equal (buttons[i + 1], Application.loadedLevelName);
		}
		Load ("about");
		// Console output is captured to read the OpenURL lines, and restored before the
		// assertions, so a failing assertion cannot leave the console redirected.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Program.Run ("click website");
		Program.Run ("click fb");
		Console.SetOut (console);
		Assert.Contains ("OpenURL http://www.game-author.example", output.ToString ());
		Assert.Contains ("OpenURL https://www.facebook.com/example.author.page", output.ToString ());
	}

	[Fact]
	public void LevelSelectDropsTheCheckpointAndLoadsEachButtonsLevel () {
		Open ("levelSelect");
		// Button n should load levels[n - 1]: 4 loads LEVELGO, and 13 loads level1.
		string[] levels = { "level1", "level1_2", "level1_3", "LEVELGO", "level2_2", "level2_3", "LEVELGOICE",
			"level3_2", "level3_3", "LEVELGOLAST", "level4_2", "level4_3", "level1" };
		for (int n = 1; n <= levels.Length; n++) {
			Load ("levelSelect");
			// A checkpoint file is written before every click, so each button is shown to delete
			// it.
			File.WriteAllText (Save ("CHECKPOINT.txt"), "0");
			Program.Run ("click levelCheckSelect " + n);
			Assert.Equal (levels[n - 1], Application.loadedLevelName);
			Assert.False (File.Exists (Save ("CHECKPOINT.txt")));
		}
	}

	[Fact]
	public void LevelFilterShowsLevelsUpToMaxAndTheNextWorldOnceReached () {
		// With MAX at level1_2, world 1 shows buttons up to level1_2 only and no nextButton. With
		// MAX in world 2, all of world 1 shows along with nextButton, and world 2 shows up to
		// level2_2.
		Open ("levelSelect", "MAX.txt", "level1_2");
		Assert.NotNull (GameObject.Find ("level1_2"));
		Assert.Null (GameObject.Find ("level1_3"));
		Assert.Null (GameObject.Find ("nextButton"));
		Open ("levelSelect", "MAX.txt", "level2_2");
		Assert.NotNull (GameObject.Find ("level1_3"));
		Assert.NotNull (GameObject.Find ("nextButton"));
		Load ("levelSelect2");
		Assert.NotNull (GameObject.Find ("level2_2"));
		Assert.Null (GameObject.Find ("level2_3"));
		Assert.Null (GameObject.Find ("nextButton"));
	}

	[Fact]
	public void EscapeGoesToMainAndQuitsThere () {
		Open ("level1_2");
		// Escape in a level goes to main; a second escape there sets Engine.quitting, which the
		// next Open clears through Program.Start.
		Program.Run ("key escape");
		Assert.Equal ("main", Application.loadedLevelName);
		Assert.False (Engine.quitting);
		Program.Run ("key escape");
		Assert.True (Engine.quitting);
	}
}
