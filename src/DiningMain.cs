using UnityEngine;

public class DiningMain : MonoBehaviour {

	GameObject close_eyesGreen;
	// Use this for initialization
	void Start () {
		// Forces a 3:2 view so fixed world coordinates frame alike.
		Camera.main.aspect = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
