/*
 * Unlocks buttons on a level-select scene according to the furthest level stored in MAX.txt. Start
 * first picks the list of level names for the current select scene. It then shows the next-set
 * button when MAX.txt names a later world. Finally it activates each button whose name comes at or
 * before the stored level in that list and deactivates the rest. Without MAX.txt nothing is
 * toggled, so the scene's own active states remain.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using UnityEngine.UI;

public class LEVELFILTER : MonoBehaviour {

	GameObject levelbutton;
	List<string> levels = new List<string>();
	// Use this for initialization
	void Start () {
		if(Application.loadedLevelName=="levelSelect") {
			levels.Add("level1");
			levels.Add("level1_2");
			levels.Add("level1_3");
			levels.Add("level2");
			levels.Add("level2_2");
			levels.Add("level2_3");
			levels.Add("level3");
			levels.Add("level3_2");
			levels.Add("level3_3");
			levels.Add("level4");
			levels.Add("level4_2");
			levels.Add("level4_3");
		} else if(Application.loadedLevelName=="levelSelect2") {
			levels.Add("level2");
			levels.Add("level2_2");
			levels.Add("level2_3");
			levels.Add("level3");
			levels.Add("level3_2");
			levels.Add("level3_3");
			levels.Add("level4");
			levels.Add("level4_2");
			levels.Add("level4_3");
		} else if(Application.loadedLevelName=="levelSelect3") {
			levels.Add("level3");
			levels.Add("level3_2");
			levels.Add("level3_3");
			levels.Add("level4");
			levels.Add("level4_2");
			levels.Add("level4_3");
		} else {
			levels.Add("level1");
			levels.Add("level1_2");
			levels.Add("level1_3");
			levels.Add("level2");
			levels.Add("level2_2");
			levels.Add("level2_3");
			levels.Add("level3");
			levels.Add("level3_2");
			levels.Add("level3_3");
			levels.Add("level4");
			levels.Add("level4_2");
			levels.Add("level4_3");
		}
		string templocationpath = Application.persistentDataPath;
		string tempname = "MAX.txt";
		var sr = new FileInfo (templocationpath + "//" + tempname);
		if (!sr.Exists) {
			print ("no exist");
		}else{
			StreamReader reader = sr.OpenText();
			string maxlevel = reader.ReadLine();
			reader.Close();
			if(Application.loadedLevelName=="levelSelect") {
				// Contains also matches sub-stages: "level2_3" contains "level2", so any
				// second-world stage shows the next button on the first select scene.
				if (maxlevel.Contains("level2") || maxlevel.Contains("level3") || maxlevel.Contains("level4")) {	
					GameObject.Find("nextButton").SetActive(true);
				}else{
					GameObject.Find("nextButton").SetActive(false);
				}
			} else if(Application.loadedLevelName=="levelSelect2") {
				if (maxlevel.Contains("level3") || maxlevel.Contains("level4")) {	
					GameObject.Find("nextButton").SetActive(true);
				}else{
					GameObject.Find("nextButton").SetActive(false);
				}
			} else if(Application.loadedLevelName=="levelSelect3") {
				if (maxlevel.Contains("level4")) {	
					GameObject.Find("nextButton").SetActive(true);
				}else{
					GameObject.Find("nextButton").SetActive(false);
				}
			}
			// pos keeps 0 when the stored name is not in the list, as with "LEVELGO" or an earlier
			// world's stage, which leaves only the first button active. For example, on
			// levelSelect2 with "level3_2" stored, pos is 4, so level2 through level3_2 stay
			// active.
			int pos=0;
			for(int i =0; i<levels.Count;i++) {
				if(maxlevel==levels[i]) {
					pos = i;
				}
			}
			print (pos + " L limit");
			for(int i=0; i<levels.Count; i++) {
				if(i<=pos){
					// GameObject.Find only returns active objects, so a button already inactive in
					// the scene is skipped rather than enabled.
					if(GameObject.Find(levels[i])!=null) {
						GameObject.Find(levels[i]).SetActive(true);
					}
				}else{
					if(GameObject.Find(levels[i])!=null) {
						GameObject.Find(levels[i]).SetActive(false);
					}
				}
			}
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
