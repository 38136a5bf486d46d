using UnityEngine;

public class platformDisappear : MonoBehaviour {
	
	bool vanish;
	float dispcountdown = 4f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(dispcountdown > 0) {
			dispcountdown -= Time.deltaTime;
			gameObject.SetActive(true);
		} else {
			print("ACTIVE Felse");
			// Once inactive, Update stops running. The reset countdown applies only after
			// something reactivates it.
			gameObject.SetActive(false);
			dispcountdown = 4;
		}
	}
}
