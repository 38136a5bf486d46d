/*
 * Handles the player: jumper pushes the body up, angryshoot places a copy of the bullet template
 * at the player, coins are counted and removed on touch, and touching FINISH loads the result
 * scene.
 */
using UnityEngine;

public class PLAYER : MonoBehaviour {

	public GameObject bullet;

	void Start () {

	}

	public void jumper () {
		rigidbody2D.AddForce(new Vector2(0,300f));
	}

	public void angryshoot () {
		GameObject shot = (GameObject)Instantiate(bullet);
		shot.transform.position = transform.position;
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == "coins") {
			Level1Script.coinscount++;
			Destroy(other.gameObject);
		}
		if(other.gameObject.name == "FINISH") {
			Application.LoadLevel("result");
		}
	}
}
