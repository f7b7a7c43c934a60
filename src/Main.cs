/*
 * Drives the title screen. It blinks the closed-eyes sprite and starts the music and drop sounds.
 * Each frame it swings two decorations and spins the play button with iTween. next keeps the music
 * object alive and plays feedback, and two seconds later nextScene11 stops the drop sound and
 * loads KitchenCrack. rateUs1 and moreFun open store pages.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Main : MonoBehaviour {
	public GameObject close_eyes;
	public	Button btn;
	public	Button rateUs;
	public	Button more;

	/// <summary>
	/// Hides the closed eyes for 0.5 s after each 2 s wait, then starts a fresh copy of itself by
	/// name, so the blink repeats every 2.5 s while the object lives.
	/// </summary>
	IEnumerator eyes_anim () {
		yield return new WaitForSeconds (2);
		close_eyes.GetComponent <SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		close_eyes.GetComponent <SpriteRenderer> ().enabled = true;
		StartCoroutine ("eyes_anim");
	}

	// Use this for initialization
	void Start () {
		StartCoroutine (eyes_anim ());
		Camera.main.aspect = 3f / 2f;
		GameObject.Find ("bgSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Drop").GetComponent<AudioSource> ().Play ();
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.AD_POSTION_BOTTOM);
	}

	// Update is called once per frame
	void Update () {
		iTween.RotateTo (GameObject.Find ("name1"), iTween.Hash ("z", -30f, "speed", 50f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("moveHand"), iTween.Hash ("z", -10f, "speed", 25f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find ("play"), iTween.Hash ("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
	
	}

	public void next() {
		// DontDestroyOnLoad keeps bgSound playing through the scene load that nextScene11 starts.
		DontDestroyOnLoad (GameObject.Find ("bgSound"));
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		// The 2 second delay leaves time for the click and the particle burst before the scene
		// changes.
		Invoke ("nextScene11", 2f);

	}

	public void rateUs1 ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.dish.cleaning.girls.games");
	}

	public void moreFun ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio ");
	}

	public void nextScene11 () {
		GameObject.Find ("Drop").GetComponent<AudioSource> ().Stop ();
		Application.LoadLevel ("KitchenCrack");
	}
}
