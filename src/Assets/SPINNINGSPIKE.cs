/*
 * Spins its object about the z axis at 20 degrees per second.
 */
using UnityEngine;

public class SPINNINGSPIKE : MonoBehaviour {

	void Start () {}

	void Update () {
		transform.Rotate (0, 0, 20 * Time.deltaTime);
	}
}
