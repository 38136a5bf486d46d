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
			StreamWriter XXXX = sr.CreateText();
			XXXX.Write("intro");
			XXXX.Close();
		}
	}
	
	void Update () {
	
	}
}
