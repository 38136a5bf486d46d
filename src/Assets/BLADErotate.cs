/*
 * Spins its object about the z axis at 70 degrees per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class BLADErotate : MonoBehaviour {

	void Start () {

	}

	void Update () {
		gameObject.transform.Rotate (0, 0, 70 * Time.deltaTime);
	}
}
