/*
 * Pushes the object left to 1.9 units past its start x and right to 2.9 units past it, turning it
 * 180 degrees at each end; only angryunni and FLOOR objects collide, and bulletvava triggers
 * destroy it.
 */
using UnityEngine;

public class reverseMonster : MonoBehaviour {
	
	float xpos;
	bool leftside = true;
	// Use this for initialization
	void Start () {
		xpos = gameObject.transform.position.x;
	}
	
	void FixedUpdate() {
		if(leftside) {
			if(transform.position.x < xpos - 1.9f) {
				leftside = false;
				//flip
				transform.Rotate(new Vector3(0,180f,0));
			}
			// A force, not a move, so velocity changes gradually and it can run past a bound
			// before turning back.
			rigidbody2D.AddForce(new Vector2(-2f,0));
		} else  {
			if(transform.position.x >= xpos + 2.9f) {
				leftside = true;
				transform.Rotate (new Vector3(0,180f,0));
			}
			
			rigidbody2D.AddForce(new Vector2(2f,0));
		}
	}
	
	void OnCollisionEnter2D(Collision2D other) {
		if(other.gameObject.name != "angryunni" && other.gameObject.tag !="FLOOR") {
			Physics2D.IgnoreCollision(gameObject.collider2D,other.gameObject.collider2D);
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == "bulletvava") {
			Destroy(gameObject);
		}
	}
}
