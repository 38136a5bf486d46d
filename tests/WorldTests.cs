/*
 * Measures how level objects move and react over many frames and checks the results against fixed
 * bounds. Hazards and platforms swing between limits, a ball turns at its own level's bound, a
 * lift rises only after being stood on, a platform vanishes, spinners turn, and contacts mark
 * which pairs pass through each other. Each frame is 0.02 seconds of game time, so 600 frames are
 * 12 seconds.
 */
using System;
using UnityEngine;
using Xunit;
using static Game;

public class WorldTests {
	// The lowest and highest place of an object over the frames.
	static (Vector3 low, Vector3 high) Range (string name, int frames) {
		// The starting place counts toward both extremes. Frames are run through Engine.Frame
		// directly, so a scene loaded meanwhile gets no extra frame, and z is always recorded as
		// 0.
		Vector3 low = At (name), high = At (name);
		for (int i = 0; i < frames; i++) {
			Engine.Frame ();
			Vector3 p = At (name);
			low = new Vector3 (Math.Min (low.x, p.x), Math.Min (low.y, p.y), 0);
			high = new Vector3 (Math.Max (high.x, p.x), Math.Max (high.y, p.y), 0);
		}
		return (low, high);
	}

	[Fact]
	public void HazardsAndPlatformsMoveBetweenTheirBounds () {
		Open ("level1");
		// Each measurement reopens the level, so every object starts from the scene's start rather
		// than from where an earlier measurement left it.
		var killer = Range ("killer", 600);
		Assert.InRange (killer.low.y, -2.72f, -2.6f);
		Assert.InRange (killer.high.y, -.02f, .05f);
		Open ("level1");
		var blade = Range ("moveBLADE", 600);
		Assert.InRange (blade.low.x, 25 - 5f, 25 - 4.85f);
		Assert.InRange (blade.high.x, 25 + 4.85f, 25 + 5f);
		Open ("level1");
		var monster = Range ("reverseMonster", 70);
		// After 70 frames the monster has passed 1.9 left of x 35 and faces the other way (y turn
		// 180). After 300 more it has reached 2.9 right of 35 and its turn reads 360.
		Assert.Equal (180, GameObject.Find ("reverseMonster").transform.eulerAngles.y);
		Assert.True (monster.low.x < 35 - 1.9f);
		monster = Range ("reverseMonster", 300);
		Assert.True (monster.high.x >= 35 + 2.9f);
		Assert.Equal (360, GameObject.Find ("reverseMonster").transform.eulerAngles.y);
		Open ("level1");
		var platform = Range ("MovingPlatformRight", 300);
		Assert.True (platform.low.x <= 50 - 1.4f && platform.high.x > 50);
	}

	[Fact]
	public void MovingBallTurnsAtItsLevelsBound () {
		Open ("level3_2");
		// The same object name has a different lowest point in each level: between 1.45 and 1.5 in
		// level3_2, and below 0 in level4_3.
		Assert.InRange (Range ("killermovingBall", 400).low.y, 1.45f, 1.5f);
		Open ("level4_3");
		Assert.True (Range ("killermovingBall", 400).low.y < 0);
	}

	[Fact]
	public void LiftRisesOnceThePlayerHasStoodOnItAndStopsWhenItLeaves () {
		Open ("level4");
		float start = At ("upandDownLevel4").y, y = start;
		// Touching starts nothing for 70 frames (1.4 seconds); only within the next 10 frames does
		// the lift rise, and after "leave" it holds still.
		Program.Run ("touch upandDownLevel4");
		Program.Run ("frames 70");
		Assert.Equal (y, At ("upandDownLevel4").y);
		Program.Run ("frames 10");
		Assert.True (At ("upandDownLevel4").y > y);
		Program.Run ("leave upandDownLevel4");
		y = At ("upandDownLevel4").y;
		Program.Run ("frames 10");
		Assert.Equal (y, At ("upandDownLevel4").y);
		Application.LoadLevel ("level4");
		// The object is renamed between the load and its first frame, so its scripts' Start and
		// updates see the new name. Under that name the lift is back at its starting height after
		// 80 frames.
		GameObject.Find ("upandDownLevel4").name = "GRAVITYSNOWFAST";
		Engine.Frame ();
		Program.Run ("touch GRAVITYSNOWFAST");
		Program.Run ("frames 80");
		Assert.Equal (start, At ("GRAVITYSNOWFAST").y);
	}

	[Fact]
	public void PlatformDisappearsAfterFourSeconds () {
		Open ("level1");
		// Counting Open's own frame, the platform still exists after 196 frames (3.92 seconds) and
		// is gone after 206 (4.12 seconds).
		Program.Run ("frames 195");
		Assert.NotNull (GameObject.Find ("platformDisappear"));
		Program.Run ("frames 10");
		Assert.Null (GameObject.Find ("platformDisappear"));
	}

	[Fact]
	public void SpinnersTurnAboutZ () {
		Open ("level1");
		// Counting Open's frame, this makes 50 frames, one second of game time; the angles are
		// compared to one decimal.
		Program.Run ("frames 49");
		Assert.Equal (70, GameObject.Find ("BLADErotate").transform.eulerAngles.z, 1);
		Assert.Equal (20, GameObject.Find ("SPINNINGSPIKE").transform.eulerAngles.z, 1);
		Assert.Equal (9, GameObject.Find ("MazeRotate").transform.eulerAngles.z, 1);
	}

	[Fact]
	public void HazardsCollideWithThePlayerOnlyAndSomeLetThingsThrough () {
		Open ("level1");
		string[] touches = { "killer FLOOR", "killer", "killermovingBall FLOOR", "killermovingBall", "PunchBall FLOOR", "PunchBall",
			"reverseMonster orangebg", "reverseMonster FLOOR", "reverseMonster", "INVISIBLE", "moveBLADE orangebg", "moveBLADE" };
		// Each flag belongs to the touch at the same index and tells whether that pair should then
		// pass through each other. A single name means contact with angryunni, as Run does; this
		// matches pair[1] when the touch string has one word.
		bool[] through = { true, false, true, false, true, false, true, false, false, true, true, false };
		for (int i = 0; i < touches.Length; i++) {
			Program.Run ("touch " + touches[i]);
			string[] pair = (touches[i] + " angryunni").Split (' ');
			Assert.Equal (through[i], Physics2D.GetIgnoreCollision (GameObject.Find (pair[0]).collider2D, GameObject.Find (pair[1]).collider2D));
		}
	}
}
