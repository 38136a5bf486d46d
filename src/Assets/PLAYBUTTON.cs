/*
 * Holds the scene-loading handlers for menu and results buttons. Most load a fixed scene.
 * playbuttonmain resumes from the level name in LEVEL.txt. play and playnextlevel load
 * Level1Script.LEVEL_CURRENT, which PROCESS advances after a win. replay loads
 * PROCESS.REPLAY_LEVEL, the level just played.
 */
using System;
using UnityEngine;
using System.IO;

public class PLAYBUTTON : MonoBehaviour {

	private string LEVEL_FROM_FILE;

	public void playbuttonmain(){
		string levelfromfile = LEVELFROMFILE ();
		// A missing LEVEL.txt makes LEVELFROMFILE return "INITIAL", which starts the "intro"
		// scene; otherwise the file's first line is loaded as a scene name.
		if (levelfromfile.Equals ("INITIAL")) {
			Application.LoadLevel ("intro");
		} else {
			Application.LoadLevel (levelfromfile);
		}
	}

	public void playFirst() {
		Application.LoadLevel ("level1");
	}

	public void levelselector(){
		Application.LoadLevel ("levelSelect");
	}

	public void backbutton () {
		Application.LoadLevel ("main");
	}

	public void website () {
		Application.OpenURL ("http://www.game-author.example");
	}

	public void fb () {
		Application.OpenURL ("https://www.facebook.com/example.author.page");
	}

	public void about() {
		Application.LoadLevel ("about");
	}

	public void play () {
		print (Level1Script.LEVEL_CURRENT);
		Application.LoadLevel (Level1Script.LEVEL_CURRENT);
	}

	public void playnextlevel() {
		Application.LoadLevel (Level1Script.LEVEL_CURRENT);
	}

	public void NEXTSET() {
		Application.LoadLevel ("levelSelect2");
	}

	public void NEXTSETICE() {
		Application.LoadLevel ("levelSelect3");
	}

	public void NEXTSETLAST () {
		Application.LoadLevel ("levelSelect4");
	}

	public void gotoLandofDead () {
		Application.LoadLevel ("level2");
	}

	public void gotoLandofICE () {
		Application.LoadLevel ("level3");
	}

	public void gotoLandoflast () {
		Application.LoadLevel ("level4");
	}

	public void replay () {
		Application.LoadLevel (PROCESS.REPLAY_LEVEL);
	}

	/// <summary>
	/// Deletes the saved checkpoint first, so the chosen level starts at its own spawn. Numbers 1
	/// to 12 follow the select screens' order, except that 4, 7 and 10 load LEVELGO, LEVELGOICE and
	/// LEVELGOLAST, the scenes PROCESS ranks before level2, level3 and level4. Any other number
	/// loads level1.
	/// </summary>
	public void levelCheckSelect (int levelnumber) {
		deleteCheckPoint ();
		switch (levelnumber) {
		case 1:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level1");
			break;
		case 2:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level1_2");
			break;
		case 3:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level1_3");
			break;
		case 4:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("LEVELGO");
			break;
		case 5:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level2_2");
			break;
		case 6:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level2_3");
			break;
		case 7:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("LEVELGOICE");
			break;
		case 8:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level3_2");
			break;
		case 9:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level3_3");
			break;
		case 10:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("LEVELGOLAST");
			break;
		case 11:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level4_2");
			break;
		case 12:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level4_3");
			break;
		default:
			print ("LEVEL " + levelnumber);
			Application.LoadLevel("level1");
			break;
		}
	}

	/// <summary>
	/// Returns only the first line of LEVEL.txt, which PROCESS writes after each win and FILESYSTEM
	/// seeds with "intro".
	/// </summary>
	public string LEVELFROMFILE() {
		string templocationpath = Application.persistentDataPath;
		string tempname = "LEVEL.txt";
		var sr = new FileInfo (templocationpath + "//" + tempname);
		if (!sr.Exists) {
			return "INITIAL";
		}else{
			StreamReader reader = sr.OpenText();
			string levelread = reader.ReadLine();
			reader.Close();
			return levelread; 
		}
	}

	/// <summary>
	/// Removes CHECKPOINT.txt in the same way as PROCESS.deleteCheckPoint; a missing file is left
	/// alone.
	/// </summary>
	private void deleteCheckPoint () {
		string tmpfilelocation = Application.persistentDataPath;
		print ("FILESYS " + tmpfilelocation);
		string tmpfilename = "CHECKPOINT.txt";
		var sr = new FileInfo (tmpfilelocation + "//" + tmpfilename);
		if (sr.Exists) {
			sr.Delete();
		}
	}
}
