/*
 * Plays the level scenes through the same commands as the console host, then checks the HUD texts,
 * the camera's place relative to the player, checkpoints, jumping, bullets, coins, and the result
 * screen together with what it writes to the save folder. Open gives each test a fresh save
 * folder, so no files carry over between tests. Load rebuilds a scene within the same folder, so
 * files written earlier in a test are read by the next scene.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests {
	[Fact]
	public void HudShowsLevelCoinsAndHealthAndCameraFollowsPlayer () {
		Open ("level1_2");
		Assert.Equal ("LEVEL 1-2", Shown ("LEVELNAME"));
		Assert.Equal ("0 / 34", Shown ("HUD"));
		Assert.Equal (" = 3", Shown ("HEALTHHUD"));
		// In level1_2 the camera sits 0.7 right of and 0.6 above the player. In level1 it sits 1.3
		// right, at a fixed height of -0.77. Both are compared to three decimals.
		Assert.Equal (At ("angryunni").x + .7f, At ("Camera").x, 3);
		Assert.Equal (At ("angryunni").y + .6f, At ("Camera").y, 3);
		Load ("level1");
		Assert.Equal (At ("angryunni").x + 1.3f, At ("Camera").x, 3);
		Assert.Equal (-.77f, At ("Camera").y, 3);
	}

	[Fact]
	public void CheckpointPutsPlayerBackAtTheFlagWithItsCoins () {
		Open ("level1");
		Program.Run ("touch coin1");
		Program.Run ("touch FLAG");
		Assert.True (File.Exists (Save ("CHECKPOINT.txt")));
		// Touching FLAG wrote CHECKPOINT.txt, so reloading level1 in the same folder starts the
		// player at the flag with its one coin still counted.
		Load ("level1");
		Assert.Equal (At ("FLAG").x, At ("angryunni").x);
		Assert.Equal (At ("FLAG").y, At ("angryunni").y);
		Assert.Equal ("1 / 18", Shown ("HUD"));
	}

	[Fact]
	public void JumpRaisesThePlayer () {
		Open ("level1");
		float y = At ("angryunni").y;
		Program.Run ("click jump");
		Program.Run ("frames 10");
		Assert.True (At ("angryunni").y > y + .5f);
	}

	[Fact]
	public void BulletFliesRightUntilItsTimeIsUpOrItHitsAMonster () {
		Open ("level1");
		Program.Run ("click firebullet");
		float x = At ("bullet(Clone)").x;
		// The bullet appears 0.061 to the right of the player.
		Assert.Equal (At ("angryunni").x + .061f, x, 3);
		Program.Run ("frames 10");
		Assert.True (At ("bullet(Clone)").x > x);
		// 250 frames are five seconds of game time at 0.02 seconds a frame, enough for the bullet
		// to be gone.
		Program.Run ("frames 250");
		Assert.Null (GameObject.Find ("bullet(Clone)"));
		Program.Run ("click firebullet");
		// The contact reaches both the monster and the bullet, and both are removed.
		Program.Run ("touch reverseMonster bullet(Clone)");
		Assert.Null (GameObject.Find ("bullet(Clone)"));
		Assert.Null (GameObject.Find ("reverseMonster"));
	}

	[Fact]
	public void CoinsCountAndFinishShowsTheResult () {
		Open ("level1");
		Program.Run ("touch coin1");
		Assert.Null (GameObject.Find ("coin1"));
		Assert.Equal ("1 / 18", Shown ("HUD"));
		Program.Run ("touch FINISH");
		Assert.Equal ("result", Application.loadedLevelName);
	}

	/// <summary>
	/// Touches coins 1 to the given number one by one, then the flag, then the finish; level1 has
	/// 18 coins, as its HUD shows "/ 18".
	/// </summary>
	static void Finish (string level, int coins) {
		Load (level);
		for (int i = 1; i <= coins; i++) {
			Program.Run ("touch coin" + i);
		}
		Program.Run ("touch FLAG");
		Program.Run ("touch FINISH");
	}

	[Fact]
	public void AllCoinsCompleteTheLevelAndSaveTheNext () {
		Open ("main");
		Finish ("level1", 18);
		Assert.Equal ("LEVEL COMPLETE", Shown ("LEVELSTATUS"));
		Assert.Equal ("level1_2", File.ReadAllText (Save ("LEVEL.txt")));
		Assert.Equal ("level1_2", File.ReadAllText (Save ("MAX.txt")));
		// Finishing removes the checkpoint file even though the flag was touched on the way.
		Assert.False (File.Exists (Save ("CHECKPOINT.txt")));
		Program.Run ("click play");
		Assert.Equal ("level1_2", Application.loadedLevelName);
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsMax () {
		// MAX.txt already names level2 here; after level1 is finished, LEVEL.txt names the next
		// level while MAX.txt keeps level2.
		Open ("main", "MAX.txt", "level2");
		Finish ("level1", 18);
		Assert.Equal ("level1_2", File.ReadAllText (Save ("LEVEL.txt")));
		Assert.Equal ("level2", File.ReadAllText (Save ("MAX.txt")));
	}

	[Fact]
	public void FewerCoinsFailTheLevelAndReplayLoadsItAgain () {
		Open ("main");
		Finish ("level1", 17);
		Assert.Equal ("LEVEL FAILED", Shown ("LEVELSTATUS"));
		// A failed level leaves no PLAYGO object.
		Assert.Null (GameObject.Find ("PLAYGO"));
		Assert.False (File.Exists (Save ("CHECKPOINT.txt")));
		Program.Run ("click replay");
		Assert.Equal ("level1", Application.loadedLevelName);
	}
}
