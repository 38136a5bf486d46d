/*
 * Runs the results screen after a level. Start reads the coin totals that Level1Script left in its
 * statics and reports the level as complete or failed. On completion, it advances
 * Level1Script.LEVEL_CURRENT to the next scene and saves progress. Progress lives in two files in
 * persistent storage. LEVEL.txt is rewritten with the next level after every win, and PLAYBUTTON
 * reads it to resume. MAX.txt holds the furthest level reached, and LEVELFILTER reads it to unlock
 * select buttons. The order in levels decides which level counts as further.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class PROCESS : MonoBehaviour
{
	public Text status;
	public Text coincc;
	private GameObject playbutton;
	private string max_level;
	/// <summary>
	/// Copied from LEVEL_CURRENT before Start advances it, so PLAYBUTTON.replay reloads the level
	/// just played.
	/// </summary>
	public static string REPLAY_LEVEL;
	private bool levelflag;
	/// <summary>
	/// Progress order used by writeLevelToFile; a name's index is its rank, so LEVELGO (index 3)
	/// ranks above level1_3 (index 2).
	/// </summary>
	List<string> levels = new List<string>();
		
	void Start () {
		levels.Add("level1");
		levels.Add("level1_2");
		levels.Add("level1_3");
		levels.Add("LEVELGO");
		levels.Add("level2");
		levels.Add("level2_2");
		levels.Add("level2_3");
		levels.Add("LEVELGOICE");
		levels.Add("level3");
		levels.Add("level3_2");
		levels.Add("level3_3");
		levels.Add("LEVELGOLAST");
		levels.Add("level4");
		levels.Add("level4_2");
		levels.Add("level4_3");
		levelflag = true;

		REPLAY_LEVEL = Level1Script.LEVEL_CURRENT;
		print ("START = " + Level1Script.LEVEL_CURRENT);
		status = GameObject.Find ("LEVELSTATUS").GetComponent<Text>();
		coincc = GameObject.Find ("COINCC").GetComponent<Text>();
		if (playbutton == null) {
			playbutton = GameObject.Find ("PLAYGO");
		}
		// The checkpoint is cleared on both outcomes, so the next run of any level starts at its
		// spawn.
		deleteCheckPoint ();
		coincc.text = Level1Script.coinscount + " / " + Level1Script.LEVEL_COINS;
		// A level is complete when collected coins reach the scene's target; for example, 34 of 34
		// in level1_2 sets LEVEL_CURRENT to level1_3. level4_3 advances to "FINAL". Names without
		// a branch, such as LEVELGOICE, are written unchanged.
		if (Level1Script.coinscount >= Level1Script.LEVEL_COINS) {
			status.text = "LEVEL COMPLETE";
			if(Level1Script.LEVEL_CURRENT=="level1" && levelflag) {
				print ("inside a");
				Level1Script.LEVEL_CURRENT = "level1_2";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level1_2" && levelflag){
				print ("inside b");
				Level1Script.LEVEL_CURRENT = "level1_3";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level1_3" && levelflag){
				print ("inside c");
				Level1Script.LEVEL_CURRENT = "LEVELGO";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="LEVELGO" && levelflag){
				print ("inside d");
				Level1Script.LEVEL_CURRENT = "level2";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level2" && levelflag){
				print ("inside e");
				Level1Script.LEVEL_CURRENT = "level2_2";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level2_2" && levelflag){
				print ("inside f");
				Level1Script.LEVEL_CURRENT = "level2_3";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level2_3" && levelflag){
				print ("inside g");
				Level1Script.LEVEL_CURRENT = "LEVELGOICE";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level3" && levelflag){
				print ("inside h");
				Level1Script.LEVEL_CURRENT = "level3_2";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level3_2" && levelflag){
				print ("inside i");
				Level1Script.LEVEL_CURRENT = "level3_3";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level3_3" && levelflag){
				print ("inside j");
				Level1Script.LEVEL_CURRENT = "LEVELGOLAST";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level4" && levelflag){
				print ("inside k");
				Level1Script.LEVEL_CURRENT = "level4_2";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level4_2" && levelflag){
				print ("inside L");
				Level1Script.LEVEL_CURRENT = "level4_3";
				levelflag=false;
			} else if (Level1Script.LEVEL_CURRENT=="level4_3" && levelflag){
				print ("inside m");
				Level1Script.LEVEL_CURRENT = "FINAL";
				levelflag=false;
			}
			writeLevelToFile(Level1Script.LEVEL_CURRENT);
		} else {
			// On failure, the PLAYGO button is hidden and neither progress file is touched.
			playbutton.SetActive(false);
			status.text = "LEVEL FAILED";
		}
	}

	void FixedUpdate () {

	}

	/// <summary>
	/// Always rewrites LEVEL.txt with the given name. MAX.txt is created with that name when
	/// absent, and is replaced only when the name's index in levels is higher than the stored
	/// one's. For example, with MAX "level2" (index 4), winning level1 writes "level1_2" (index 1):
	/// MAX stays at level2 while LEVEL.txt becomes level1_2. Names outside levels, such as "FINAL",
	/// get index -1 and never replace MAX.
	/// </summary>
	private void writeLevelToFile(string level) {
		string templocationpath = Application.persistentDataPath;
		string tempname = "MAX.txt";
		var sr = new FileInfo (templocationpath + "//" + tempname);
		if (!sr.Exists) {
			string templocationpath1 = Application.persistentDataPath;
			string tempname1 = "MAX.txt";
			var sr1 = new FileInfo (templocationpath1 + "//" + tempname1);
			if(!sr1.Exists) {
				StreamWriter maxwriter = sr1.CreateText ();
				maxwriter.Write (level);
				maxwriter.Close ();
			}
			string templocationpath3 = Application.persistentDataPath;
			string tempname3 = "LEVEL.txt";
			var sr3 = new FileInfo (templocationpath3 + "//" + tempname3);
			if (!sr3.Exists) {
				StreamWriter levelwriter = sr3.CreateText ();
				levelwriter.Write (level);
				levelwriter.Close ();
			} else {
				// After this the file holds only the new name.
				sr3.Delete ();
				StreamWriter levelwriter = sr3.CreateText ();
				levelwriter.Write (level);
				levelwriter.Close ();
			}
		}else{
			print ("MAX EXISTS");
			max_level = maxlevelchecker ();
			int maxlevelpos = levels.IndexOf(max_level);
			int levelpos = levels.IndexOf(level);
			print("cur level pos = "+ levelpos + " and maxlevelpos = "+ maxlevelpos);
			if(levelpos>maxlevelpos) {
				print ("CUR LEVEL > MAx");
				string templocationpath1 = Application.persistentDataPath;
				string tempname1 = "MAX.txt";
				var MAX=new FileInfo(templocationpath1+"//"+tempname1);
				MAX.Delete();
				StreamWriter maxwriter = MAX.CreateText();
				maxwriter.Write(level);
				maxwriter.Close();
				string templocationpath2 = Application.persistentDataPath;
				string tempname2 = "LEVEL.txt";
				var sr2 = new FileInfo (templocationpath2 + "//" + tempname2);
				if (!sr2.Exists) {
					StreamWriter levelwriter = sr2.CreateText();
					levelwriter.Write(level);
					levelwriter.Close();
				}else{
					sr2.Delete();
					StreamWriter levelwriter = sr2.CreateText();
					levelwriter.Write(level);
					levelwriter.Close();
					print ("LEVEL TXT EXISTS AND WRITE");
				}
			}else{
				string templocationpath2 = Application.persistentDataPath;
				string tempname2 = "LEVEL.txt";
				var sr2 = new FileInfo (templocationpath2 + "//" + tempname2);
				if (!sr2.Exists) {
					StreamWriter levelwriter = sr2.CreateText();
					levelwriter.Write(level);
					levelwriter.Close();
				}else{
					sr2.Delete();
					StreamWriter levelwriter = sr2.CreateText();
					levelwriter.Write(level);
					levelwriter.Close();
					print ("LEVEL TXT EXISTS AND WRITE AND LESS THAN MAX");
				}
			}
		}
	}

	/// <summary>
	/// Returns MAX.txt's first line, or "UNAVAILABLE" when the file is missing, which IndexOf would
	/// rank as -1.
	/// </summary>
	private string maxlevelchecker () {
		string templocationpath = Application.persistentDataPath;
		string tempname = "MAX.txt";
		var sr = new FileInfo (templocationpath + "//" + tempname);
		if (!sr.Exists) {
			return "UNAVAILABLE";
		}else{
			StreamReader reader = sr.OpenText();
			string maxlev = reader.ReadLine ();
			reader.Close ();
			return maxlev;
		}
	}

	private void deleteCheckPoint () {
		string tmpfilelocation = Application.persistentDataPath;
		print ("FILESYS " + tmpfilelocation);
		string tmpfilename = "CHECKPOINT.txt";
		var sr = new FileInfo (tmpfilelocation + "//" + tmpfilename);
		if (sr.Exists) {
			sr.Delete();
		}
	}

	private void levelSelector() {

	}
}
