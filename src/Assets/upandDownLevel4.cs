/*
 * While angryunni touches the object, a countdown of 1.5 seconds (2 for GRAVITYSNOWFAST) runs,
 * then the object rises at 1.3 units per second until contact ends.
 */
using UnityEngine;

public class upandDownLevel4 : MonoBehaviour {
	string direction;
	float ypos;
	float countdown = 1.5f;
	bool trigger;
	// Use this for initialization
	void Start () {
		
		if(gameObject.name == "GRAVITYSNOWFAST") {
			countdown = 2;
		}
		direction = "down";
		ypos = gameObject.transform.position.y;
		trigger = false;

		
	}
	
	void FixedUpdate() {

		// The countdown is not reset on exit, so a later touch resumes where it stopped.
		if(countdown > 0 && trigger) {
			countdown -= Time.deltaTime;
		}else if(trigger) {
			gameObject.transform.Translate(Vector3.up * 1.3f * Time.deltaTime);

		}
	}
	void OnCollisionEnter2D(Collision2D other) {
		if(other.gameObject.name == "angryunni") {
					trigger = true;
			print ("trigger true");
				}
	}
	void OnCollisionExit2D(Collision2D other) {
		if(other.gameObject.name == "angryunni") {
			trigger = false;
			print ("trigger false");
		}
	}
}
