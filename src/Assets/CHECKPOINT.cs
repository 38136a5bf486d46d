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
				StreamWriter XXXX = sr.CreateText ();
				XXXX.WriteLine(gameObject.transform.position.x);
				XXXX.WriteLine(gameObject.transform.position.y);
				XXXX.WriteLine("-3.0");
				XXXX.WriteLine (Level1Script.coinscount);
				XXXX.Close ();				
			}else{
				sr.Delete ();
				StreamWriter XXXX = sr.CreateText();
				XXXX.WriteLine(gameObject.transform.position.x);
				XXXX.WriteLine(gameObject.transform.position.y);
				XXXX.WriteLine("-3.0");
				XXXX.WriteLine(Level1Script.coinscount);
				XXXX.Close();
			}

		}
	}

	public List<string> gotoLastCheckpoint () {
		string tmpfilelocation = Application.persistentDataPath;
		string tmpfilename = "CHECKPOINT.txt";
		var sr = new FileInfo (tmpfilelocation + "//" + tmpfilename);
		StreamReader XXXX;
		List<string> tempcheckpoints = new List<string> ();
		if (!sr.Exists) {
			tempcheckpoints.Add ("INITIAL");
			return tempcheckpoints;
		} else {
			XXXX = sr.OpenText();
			while (!XXXX.EndOfStream) {
				tempcheckpoints.Add (XXXX.ReadLine ());
			}
			XXXX.Close ();
			print (tempcheckpoints);
			return tempcheckpoints;
		}
	}
}
