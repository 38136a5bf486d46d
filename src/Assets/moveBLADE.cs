/*
 * Slides the object right and left to 4.9 units either side of its start x at 2 units per second;
 * missiles and orangebg pass through it.
 */
using UnityEngine;

public class moveBLADE : MonoBehaviour {
	
	float xpos;
	bool leftside = true;
	// Use this for initialization
	void Start () {
		xpos = gameObject.transform.position.x;
	}
	
	void FixedUpdate() {
		if(leftside) {
			// Checked before moving, so it may pass the bound by one step.
			if(transform.position.x > xpos + 4.9f) {
				leftside = false;
			}
			
			transform.Translate(Vector3.right * 2f * Time.deltaTime);
		} else  {
			if(transform.position.x <= xpos - 4.9f) {
				leftside = true;
			}
			
			transform.Translate(Vector3.right * -2f * Time.deltaTime);
		}
	}

	void OnCollisionEnter2D(Collision2D other) {
		if(other.gameObject.name == "missile" || other.gameObject.tag == "missiletag" || other.gameObject.name == "orangebg")  {
			Physics2D.IgnoreCollision(gameObject.collider2D,other.gameObject.collider2D);
		}
	}
}
