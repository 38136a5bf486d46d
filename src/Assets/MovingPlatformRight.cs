/*
 * Pushes its rigidbody left until it is 1.4 units left of its start x, then right until it is past
 * 0.7 units right, and repeats. From x 5, it turns at 3.6 and 5.7.
 */
using UnityEngine;

public class MovingPlatformRight : MonoBehaviour {

	private float xpos;
	private bool rightside=false;
	// Use this for initialization
	void Start () {
		xpos = gameObject.transform.position.x;
	}
	
	
	void FixedUpdate() {
		if (rightside) {
			if(transform.position.x>xpos+.7f){
				rightside=false;
			}
			rigidbody2D.AddForce(new Vector2(2.5f,0));
				
		} else {
			if(transform.position.x<=xpos-1.4f){
				rightside=true;
			}
			rigidbody2D.AddForce(new Vector2(-2.5f,0));
		}
	}
}
