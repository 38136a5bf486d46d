/*
 * Bobs the object between its start height and y -2.68 at a randomly picked speed; only angryunni
 * keeps colliding with it.
 */
using UnityEngine;

public class killer : MonoBehaviour {
	
	float ypos;
	int speed;


	bool up;
	float[] speedrange;
	// Use this for initialization
	void Start () {
		up = true;
		ypos = gameObject.transform.position.y;
		speedrange = new float[]{.5f,1,1.2f,1.5f,1.8f};
		// Integer Random.Range excludes 5, so the index is 1 to 4 and 0.5 is never used.
		speed = Random.Range(1,5);


	}

	void FixedUpdate() {
		// True means moving downward.
		if(up) {
			transform.Translate(Vector3.down * speedrange[speed] * Time.deltaTime);
		} else  {
			transform.Translate(Vector3.up * speedrange[speed] * Time.deltaTime);
		}

		if(transform.position.y <= -2.68f) {
			up = false;
		}
		if(transform.position.y > ypos) {
			up = true;
		}
	}

	void OnCollisionEnter2D(Collision2D other) {
		if(other.gameObject.name != "angryunni") {
			Physics2D.IgnoreCollision(gameObject.collider2D,other.gameObject.collider2D);
		}
	}
}
