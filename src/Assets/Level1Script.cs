/*
 * Drives an in-level scene. Start resets the shared static counters, finds the HUD texts, sets the
 * coin target for the scene, and moves the player to a saved checkpoint if one exists. Update
 * keeps this object offset from the player and refreshes the HUD each frame. The statics outlive
 * the scene: PROCESS reads coinscount, LEVEL_COINS and LEVEL_CURRENT on the results screen, and
 * CHECKPOINT saves coinscount.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Level1Script : MonoBehaviour {

	private Transform player;
	/// <summary>
	/// Scene name of the level being played. PROCESS overwrites it with the next level's name after
	/// a win, and PLAYBUTTON loads whatever it holds.
	/// </summary>
	public static string LEVEL_CURRENT;
	public Text tm;
	public static Text health;
	public Text levelname;
	public static int coinscount;
	public static int LEVEL_COINS;
	public static int HEALTH = 3;
	private GameObject[] coins;
	

	void Start () {
		coins = GameObject.FindGameObjectsWithTag ("coins");
		print ("COINS = " + coins.Length + " AND LEVEL = " + Application.loadedLevelName);
		coinscount = 0;
		HEALTH = 3;
		LEVEL_CURRENT = Application.loadedLevelName;
		
		player = GameObject.Find ("angryunni").transform;
		tm = GameObject.Find ("HUD").GetComponent<Text>();	
		health = GameObject.Find ("HEALTHHUD").GetComponent<Text>();
		levelname = GameObject.Find ("LEVELNAME").GetComponent<Text>();
		levelname.text = levelNameFormat ();
		// Sets the coins needed for a win; PROCESS counts the level complete when coinscount >=
		// LEVEL_COINS. A scene not listed here keeps whatever value the static already held.
		if(LEVEL_CURRENT=="level1") {
			LEVEL_COINS = 18;
		}else if(LEVEL_CURRENT=="level1_2") {
			LEVEL_COINS = 34;
		}else if(LEVEL_CURRENT=="level1_3") {
			LEVEL_COINS = 37;
		}else if(LEVEL_CURRENT=="level2") {
			LEVEL_COINS = 45;
		}else if(LEVEL_CURRENT=="level2_2") {
			LEVEL_COINS = 41;
		}else if(LEVEL_CURRENT=="level2_3") {
			LEVEL_COINS = 67;
		}else if(LEVEL_CURRENT=="level3") {
			LEVEL_COINS = 51;
		}else if(LEVEL_CURRENT=="level3_2") {
			LEVEL_COINS = 64;
		}else if(LEVEL_CURRENT=="level3_3") {
			LEVEL_COINS = 65;
		}else if(LEVEL_CURRENT=="level4") {
			LEVEL_COINS = 76;
		}else if(LEVEL_CURRENT=="level4_2") {
			LEVEL_COINS = 63;
		}else if(LEVEL_CURRENT=="level4_3") {
			LEVEL_COINS = 84;
		}
		GameObject fl = GameObject.Find ("FLAG");
		if(fl!=null) {
			CHECKPOINT ch = (CHECKPOINT)fl.GetComponent(typeof(CHECKPOINT));
			List<string> checkpoint = ch.gotoLastCheckpoint();
			if(checkpoint[0]!="INITIAL") {
				GameObject.Find ("angryunni").transform.position = 
					new Vector3(float.Parse(checkpoint[0]),float.Parse(checkpoint[1]),float.Parse(checkpoint[2]));
				coinscount = int.Parse(checkpoint[3]);
			}
		}
	}
	
	void Update () {
		// Only x and y follow the player; z keeps this object's own depth. In level1, y is pinned
		// at -0.77, so a player at (10, 2) puts this object at (11.3, -0.77); other scenes use a
		// (+0.7, +0.6) offset.
		Vector3 pos = player.position;
		pos.z = transform.position.z;
		if(Application.loadedLevelName=="level1"){
			pos.y = -.77f;
			pos.x = pos.x + 1.3f;
		} else if(Application.loadedLevelName=="level3" || Application.loadedLevelName=="level2_2") {
			pos.y = pos.y + .6f;
			pos.x = pos.x + .7f;
		} else if(Application.loadedLevelName=="level4"){
			pos.y = pos.y + .6f;
			pos.x = pos.x + .7f;
		} else if(Application.loadedLevelName=="level1_2"){
			pos.y = pos.y + .6f;
			pos.x = pos.x + .7f;
		} else {
			pos.y = pos.y + .6f;
			pos.x = pos.x + .7f;
		}
		transform.position = pos;

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("main");
		}
		tm.text = coinscount + " / " + LEVEL_COINS;
		health.text = " = " + HEALTH;
	}

	private string levelNameFormat() {
		if(Application.loadedLevelName=="level1") {
			return "LEVEL 1";
		}else if(Application.loadedLevelName=="level1_2") {
			return "LEVEL 1-2";
		}else if(Application.loadedLevelName=="level1_3") {
			return "LEVEL 1-3";
		}else if(Application.loadedLevelName=="level2") {
			return "LEVEL 2";
		}else if(Application.loadedLevelName=="level2_2") {
			return "LEVEL 2-2";
		}else if(Application.loadedLevelName=="level2_3") {
			return "LEVEL 2-3";
		}else if(Application.loadedLevelName=="level3") {
			return "LEVEL 3";
		}else if(Application.loadedLevelName=="level3_2") {
			return "LEVEL 3-2";
		}else if(Application.loadedLevelName=="level3_3") {
			return "LEVEL 3-3";
		}else if(Application.loadedLevelName=="level4") {
			return "LEVEL 4";
		}else if(Application.loadedLevelName=="level4_2") {
			return "LEVEL 4-2";
		}else if(Application.loadedLevelName=="level4_3") {
			return "LEVEL 4-3";
		}
		return Application.loadedLevelName;
	}
}
