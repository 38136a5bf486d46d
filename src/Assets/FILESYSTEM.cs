/*
 * On start, creates LEVEL.txt holding "intro" if it is missing, so PLAYBUTTON.LEVELFROMFILE has a
 * scene name on first run.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public class FILESYSTEM : MonoBehaviour {

	void Start () {
		string templocationpath = Application.persistentDataPath;
		print ("FILESYS " + templocationpath);
		string tempname = "LEVEL.txt";
		var sr = new FileInfo (templocationpath + "//" + tempname);
		if (!sr.Exists) {
			StreamWriter writer = sr.CreateText();
			writer.Write("intro");
			writer.Close();
		}
	}
	
	void Update () {
	
	}
}
