/*
 * Runs a kitchen scene. On start it plays the washing sound, hides KitchenNext, clears
 * GameManager's sponch flag and potCount, and calls DorbeVan.HideAddBanner. Each frame it tweens
 * both handle objects toward one fixed point and keeps water11 looping while used1 is set. fadeOut
 * dims the bubble, and click1 loads DryScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Kitchen_Main : MonoBehaviour {
	public	Button KitchenNext;
	
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 3f / 2f;
		GameObject.Find ("tSoundWashing").GetComponent<AudioSource> ().Play ();
		 
		KitchenNext.gameObject.SetActive (false);
		GameManager.Instance.sponch = false;
		// potCount starts at zero here, and openDoor reads it to choose which door opens and which
		// item it unlocks.
		GameManager.Instance.potCount = 0;
		DorbeVan.HideAddBanner (); 
	}

	public void fadeOut() {
		StartCoroutine (fadeOut1 ());
	}

	IEnumerator fadeOut1 () {
		
		yield return new WaitForSeconds (0.1f);

		// The bubble loses 0.4 alpha in each of two steps taken 0.1 s apart, so an alpha of 1
		// becomes 0.6 and then 0.2; RGB is reset to white each time.
		GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color.a - 0.4f);

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color.a - 0.4f);

	}

	// Update is called once per frame
	void Update () {
	
		iTween.MoveTo (GameObject.Find ("handle"), iTween.Hash ("position", new Vector3 (-1.84f, -2.16f, 0)));
		iTween.MoveTo (GameObject.Find ("handleOff"), iTween.Hash ("position", new Vector3 (-1.84f, -2.16f, 0)));

		if (GameManager.Instance.used1 == true) {
			if (GameObject.Find ("water11").GetComponent<AudioSource>().isPlaying == false) {
				GameObject.Find ("water11").GetComponent<AudioSource> ().Play ();	
			}
		}
	}

	public void click1() {
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel ("DryScene");
	}
}
