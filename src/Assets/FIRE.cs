/*
 * firebullet passes a shot to the "angryunni" object by sending it the "angryshoot" message.
 */
using UnityEngine;

public class FIRE : MonoBehaviour {
	public GameObject player;
	// Use this for initialization
	void Start () {
		player = GameObject.Find ("angryunni");
	}
	
	public void firebullet () {
		print ("FIRE BULLET");
		player.SendMessage ("angryshoot");
	}
}
