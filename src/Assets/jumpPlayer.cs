/*
 * Finds the angryunni object at start; jump sends it a jumper message.
 */
using UnityEngine;
using UnityEngine.UI;
public class jumpPlayer : MonoBehaviour
{
	public GameObject player;
	void Start () {
		player = GameObject.Find ("angryunni");

	}

	public void jump() {
		print("CALL JUMPER");
		player.SendMessage("jumper");

	}
}
