/*
 * Sets up the scene: it hides CrackNext until kCrack_Drag's last stage shows it, spins the mover
 * endlessly, plays the intro sound and calls DorbeVan.ShowAddBanner at the bottom. click2 calls
 * DorbeVan.ShowInterstitial, plays the click and loads the Kitchen scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class kCrack_Main : MonoBehaviour {
	public	Button CrackNext;

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 3f / 2f;
		 
		CrackNext.gameObject.SetActive (false);
		iTween.RotateBy (GameObject.Find ("mover"), iTween.Hash ("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		GameObject.Find ("textSound").GetComponent<AudioSource> ().Play ();
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.AD_POSTION_BOTTOM);
	}

	// Update is called once per frame
	void Update () {
		// The else-if chain makes at most one Play call per frame, for the first of used2 through
		// used7 that is set. Play restarts the clip, so a flag that stays set restarts click1
		// every frame.
		if (GameManager.Instance.used2 == true) {
			GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		} else if (GameManager.Instance.used3 == true) {
			GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		} else if (GameManager.Instance.used4 == true) {
			GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		} else if (GameManager.Instance.used5 == true) {
			GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		} else if (GameManager.Instance.used6 == true) {
			GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		} else if (GameManager.Instance.used7 == true) {
			GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		}
	}

	public void click2() {
		DorbeVan.ShowInterstitial ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel ("Kitchen");

	}

}
