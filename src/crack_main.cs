using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start hides the continue button until something else shows it.
/// </summary>
public class crack_main : MonoBehaviour {
	public	Button btn12;

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 3f / 2f;
		GameObject.Find ("tCrackPots").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.dryerCount = 0;
		// Hidden at start; the player cannot move on until it is turned on.
		btn12.gameObject.SetActive (false);

	}

	// Update is called once per frame
	void Update () {
	}

	public void click12() {
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel ("DiningScene");
	}

}
