using UnityEngine;
using System.IO;
public class mainLevelScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		string pathText = Application.persistentDataPath;
		string fileName = "MAX.txt";
		var sr = new FileInfo(pathText + "//" + fileName);
		if(!sr.Exists) {
			// GameObject.Find returns only active objects, so LEVELS must start active for either
			// branch to find it.
			GameObject.Find ("LEVELS").SetActive(false);	
			
		} else {
			GameObject.Find ("LEVELS").SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
