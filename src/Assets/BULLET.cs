/*
 * Moves objects tagged "bulletvava" right at 3.05 units per second and destroys them after five
 * seconds; any trigger contact destroys the bullet, whatever its tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class BULLET : MonoBehaviour {

	private float countdown=5f;

	void Start () {
		countdown = 5f;
	}

	void Update () {
		if (gameObject.tag == "bulletvava") {
			transform.Translate (Vector3.right * 3.05f * Time.deltaTime);
			if (countdown > 0) {
				countdown -= Time.deltaTime;
			} else {
				Destroy (gameObject);
			}
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		Destroy (gameObject);
	}		
}
