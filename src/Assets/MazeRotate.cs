/*
 * Spins its object about the z axis at 9 degrees per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class MazeRotate : MonoBehaviour {

	void Start () {

	}

	void Update () {
		gameObject.transform.Rotate (0, 0, 9f * Time.deltaTime);
	}
}
