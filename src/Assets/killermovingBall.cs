/*
 * Moves the object down from its start height to a scene-specific floor and back up, repeatedly,
 * at a speed picked once at start; collisions with anything but angryunni are turned off.
 */
using UnityEngine;

public class killermovingBall : MonoBehaviour {
	
	float ypos;
	int speed;


	bool up;
	float[] speedrange;
	// Use this for initialization
	void Start () {
		up = true;
		ypos = gameObject.transform.position.y;
		speedrange = new float[]{.5f,.7f,1.1f};
		// Integer Random.Range excludes 3, so the index is 1 or 2, giving speed 0.7 or 1.1.
		speed = Random.Range(1,3);
		
		
	}
	
	void FixedUpdate() {
		if(up) {
			gameObject.transform.Translate(Vector3.down * speedrange[speed] * Time.deltaTime);
		} else  {
			gameObject.transform.Translate(Vector3.up * speedrange[speed] * Time.deltaTime);
		}

		// For these scenes the turn point is y 1.49; they also reach the final else below, whose
		// -2.68 floor lies under it.
		if(Application.loadedLevelName == "level3_2" || Application.loadedLevelName == "level3_3") {
			if(gameObject.transform.position.y <= 1.49f) {
				up = false;
			}
			if(gameObject.transform.position.y > ypos) {
				up = true;
			}
		}
		if(Application.loadedLevelName == "level4") {
			if(gameObject.transform.position.y <= -.03f) {
				up = false;
			}
			if(gameObject.transform.position.y > ypos) {
				up = true;
			}
		} else if(Application.loadedLevelName == "level4_2") {
			if(gameObject.transform.position.y <= -.03f) {
				up = false;
			}
			if(gameObject.transform.position.y > ypos) {
				up = true;
			}
		} else if(Application.loadedLevelName == "level4_3") {
			if(gameObject.transform.position.y <= -6.48f) {
				up = false;
			}
			if(gameObject.transform.position.y > ypos) {
				up = true;
			}
		} else if(Application.loadedLevelName == "FINAL") {
			if(gameObject.transform.position.y <= -3f) {
				up = false;
			}
			if(gameObject.transform.position.y > ypos) {
				up = true;
			}
		} else {
			if(transform.position.y <= -2.68f) {
				up = false;
			}
			if(transform.position.y > ypos) {
				up = true;
			}
		}
	}

	void OnCollisionEnter2D(Collision2D other) {
		// Once ignored, the pair stops colliding, so this runs once per other collider.
		if(other.gameObject.name != "angryunni") {
			Physics2D.IgnoreCollision(gameObject.collider2D,other.gameObject.collider2D);
		}
	}
}
