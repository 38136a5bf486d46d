// The game's scenes, built in code as the host's part: Unity loads them from scene files, which the scripts come without.
// Each holds the objects its scripts look up, with the components they use.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Twelve level scenes in worlds of three; the index here also selects the coin count and the
	/// level-select page.
	/// </summary>
	static readonly string[] levels = { "level1", "level1_2", "level1_3", "level2", "level2_2", "level2_3", "level3", "level3_2", "level3_3", "level4", "level4_2", "level4_3" };
	/// <summary>
	/// Coins per level, by the same index as levels: "level2" has index 3 and gets 45 coins.
	/// </summary>
	static readonly int[] coins = { 18, 34, 37, 45, 41, 67, 51, 64, 65, 76, 63, 84 };

	/// <summary>
	/// BACKBUTTON goes into every scene; a scene name that matches none of the branches gets only
	/// BACKBUTTON and PLAYBUTTON.
	/// </summary>
	public static void Build (string scene) {
		Add ("BACKBUTTON", 0, 0, typeof (BACKBUTTON));
		// Level scenes return early, so they get no PLAYBUTTON.
		if (scene == "FINAL" || levels.Contains (scene)) {
			Level (scene);
			return;
		}
		Add ("PLAYBUTTON", 0, 0, typeof (PLAYBUTTON));
		if (scene == "main") {
			Add ("FILESYSTEM", 0, 0, typeof (FILESYSTEM));
			Add ("mainLevelScript", 0, 0, typeof (mainLevelScript));
			Add ("LEVELS", 0, -1);
		} else if (scene.StartsWith ("levelSelect")) {
			Add ("LEVELFILTER", 0, 0, typeof (LEVELFILTER));
			Add ("nextButton", 4, 0);
			// The character after "levelSelect" picks the world: "levelSelect2" gives '2' - '1' =
			// 1 and levels 3 to 5. Plain "levelSelect" is world 0. A digit above 4 indexes past
			// levels and throws.
			int world = scene == "levelSelect" ? 0 : scene[11] - '1';
			for (int i = world * 3; i < world * 3 + 3; i++) {
				// The three buttons are laid out at x 0, 1 and 2.
				Add (levels[i], i % 3, 1);
			}
		} else if (scene == "result") {
			Add ("PROCESS", 0, 0, typeof (PROCESS));
			Add ("LEVELSTATUS", 0, 1, typeof (Text));
			Add ("COINCC", 0, 0, typeof (Text));
			Add ("PLAYGO", 0, -1);
		}
	}

	// A level: angryunni with its bullet, the camera, the HUD, the checkpoint, the buttons, the coins and the finish,
	// the ground and background, and one of each hazard, platform and spinner.
	static void Level (string scene) {
		// The bullet is a template: it is taken out of the scene so that it gets no frame calls
		// and Find cannot see it. The copies from Instantiate join the scene and keep its tag.
		GameObject bullet = new GameObject ("bullet");
		bullet.tag = "bulletvava";
		bullet.AddComponent<BULLET> ();
		bullet.AddComponent<Collider2D> ().isTrigger = true;
		Engine.objects.Remove (bullet);
		Add ("angryunni", 0, -2, typeof (PLAYER), typeof (Rigidbody2D), typeof (Collider2D)).GetComponent<PLAYER> ().bullet = bullet;
		Add ("Camera", 0, 0, typeof (Level1Script));
		Add ("HUD", -4, 3, typeof (Text));
		Add ("HEALTHHUD", -2, 3, typeof (Text));
		Add ("LEVELNAME", 0, 3, typeof (Text));
		// The FLAG collider is a trigger, so contacts reach its scripts as OnTrigger calls.
		Add ("FLAG", 10, -2, typeof (CHECKPOINT), typeof (AudioSource), typeof (Collider2D)).collider2D.isTrigger = true;
		Add ("JUMP", -4, -4, typeof (jumpPlayer));
		Add ("FIRE", 4, -4, typeof (FIRE));
		// The check in Build makes sure that IndexOf finds the scene here; FINAL has no coins.
		int count = scene == "FINAL" ? 0 : coins[Array.IndexOf (levels, scene)];
		for (int i = 1; i <= count; i++) {
			// Coin i sits at x = i, so the coins form one row.
			GameObject coin = Add ("coin" + i, i, -1, typeof (Collider2D));
			coin.tag = "coins";
			coin.collider2D.isTrigger = true;
		}
		// The finish sits two past the last coin: level1 has 18 coins, so it is at x 20. In FINAL
		// it is at x 2.
		Add ("FINISH", count + 2, -2, typeof (Collider2D)).collider2D.isTrigger = true;
		Add ("FLOOR", 0, -3, typeof (Collider2D)).tag = "FLOOR";
		Add ("orangebg", 0, 0, typeof (Collider2D));
		// The hazards and platforms stand at fixed x positions, 5 to 10 apart, whatever the level.
		Add ("killer", 5, 0, typeof (killer), typeof (Collider2D));
		Add ("killermovingBall", 15, 3, typeof (killermovingBall), typeof (Collider2D));
		Add ("moveBLADE", 25, 0, typeof (moveBLADE), typeof (Collider2D));
		Add ("reverseMonster", 35, -2, typeof (reverseMonster), typeof (Rigidbody2D), typeof (Collider2D));
		Add ("PunchBall", 40, 0, typeof (PunchBall), typeof (Collider2D));
		Add ("INVISIBLE", 45, -2, typeof (INVISIBLE), typeof (Collider2D));
		Add ("MovingPlatformRight", 50, -1, typeof (MovingPlatformRight), typeof (Rigidbody2D));
		Add ("upandDownLevel4", 55, -3, typeof (upandDownLevel4), typeof (Collider2D));
		Add ("platformDisappear", 60, -1, typeof (platformDisappear));
		Add ("BLADErotate", 65, 0, typeof (BLADErotate));
		Add ("SPINNINGSPIKE", 70, -2, typeof (SPINNINGSPIKE));
		Add ("MazeRotate", 75, 0, typeof (MazeRotate));
	}

	/// <summary>
	/// The new object joins the loaded scene when it is constructed. Parts are added in the order
	/// given, so GetComponent returns the first matching one. The object is returned so the caller
	/// can set tags and triggers.
	/// </summary>
	static GameObject Add (string name, float x, float y, params Type[] parts) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		foreach (Type part in parts) {
			o.AddComponent (part);
		}
		return o;
	}
}
