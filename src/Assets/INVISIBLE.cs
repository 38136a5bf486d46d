using UnityEngine;

public class INVISIBLE : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D (Collision2D other) {
		if (other.gameObject.name == "angryunni") {
			// Only angryunni passes through from now on; other objects keep colliding.
			Physics2D.IgnoreCollision(gameObject.collider2D, other.gameObject.collider2D);
		}
	}
}
