/*
 * Saves a respawn point to CHECKPOINT.txt in persistent storage when the object named "angryunni"
 * enters this trigger, and reads that file back for Level1Script.Start. The file holds four lines
 * in a fixed order: x, y, a constant z of -3.0, and the current coin count. Readers index the
 * lines by that position. PROCESS and PLAYBUTTON delete the file when a level ends or is chosen,
 * so a fresh run starts at the scene's own spawn.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using UnityEngine.UI;

public class CHECKPOINT : MonoBehaviour {

	public AudioClip checkpointhit;

	void Start () {

	}

	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.name == "angryunni") {
			audio.PlayOneShot (checkpointhit);
			string templocationpath = Application.persistentDataPath;
			print ("FILESYS " + templocationpath);
			string tempname = "CHECKPOINT.txt";
			var sr = new FileInfo (templocationpath + "//" + tempname);
			if (!sr.Exists) {
				StreamWriter writer = sr.CreateText ();
				writer.WriteLine(gameObject.transform.position.x);
				writer.WriteLine(gameObject.transform.position.y);
				writer.WriteLine("-3.0");
				writer.WriteLine (Level1Script.coinscount);
				writer.Close ();				
			}else{
				sr.Delete ();
				StreamWriter writer = sr.CreateText();
				writer.WriteLine(gameObject.transform.position.x);
				writer.WriteLine(gameObject.transform.position.y);
				writer.WriteLine("-3.0");
				writer.WriteLine(Level1Script.coinscount);
				writer.Close();
			}

		}
	}

	public List<string> gotoLastCheckpoint () {
		string tmpfilelocation = Application.persistentDataPath;
		string tmpfilename = "CHECKPOINT.txt";
		var sr = new FileInfo (tmpfilelocation + "//" + tmpfilename);
		StreamReader reader;
		List<string> tempcheckpoints = new List<string> ();
		// A missing file yields the single entry "INITIAL", which Level1Script tests for instead
		// of an empty list.
		if (!sr.Exists) {
			tempcheckpoints.Add ("INITIAL");
			return tempcheckpoints;
		} else {
			reader = sr.OpenText();
			while (!reader.EndOfStream) {
				tempcheckpoints.Add (reader.ReadLine ());
			}
			reader.Close ();
			print (tempcheckpoints);
			return tempcheckpoints;
		}
	}
}
