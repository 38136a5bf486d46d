/*
 * Escape loads the "main" scene from any other scene and quits the application when already in
 * "main".
 */
using UnityEngine;
using UnityEngine.UI;

public class BACKBUTTON : MonoBehaviour {

	void Start () {
	
	}

	void FixedUpdate () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(Application.loadedLevelName!="main"){
				Application.LoadLevel("main");
			}else{
				Application.Quit();
			}
		}
	}
}
