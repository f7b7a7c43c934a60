/*
 * Sets up the dining scene. It fixes the camera aspect at 1.5, starts two endless blink loops,
 * slides Trolly in over 5 seconds, bobs the hint hands back and forth, and hides btn1 until
 * Dining_Drag.spoon22Back shows it. click11 plays the click sound, calls DorbeVan.ShowInterstitial
 * and loads the scene named Main.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Dining_Main : MonoBehaviour {
	
	public GameObject close_eyesGreen;
	public GameObject close_eyesBlue;
	public Button btn1;
	// Use this for initialization
	void Start () {
		StartCoroutine(eyes_anim());
		StartCoroutine(eyes_anim1());
		btn1.gameObject.SetActive (false);
		Camera.main.aspect = 1.5f;
		iTween.MoveTo(GameObject.Find("Trolly"),iTween.Hash("position",new Vector3(-3.55f,-1.45f,0),"time",5));
		Invoke ("handShow",2f);
		iTween.MoveTo(GameObject.Find("hand2"),iTween.Hash("position",new Vector3(-2.57f,-0.2f,0),"time",1,
		                                                   "looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Each loop hides the closed-eyes sprite, shows it again, then restarts itself by name. Green
	/// repeats every 2.5 seconds with a 0.5-second gap; blue repeats every 1.5 seconds with a
	/// 1-second gap.
	/// </summary>
	IEnumerator eyes_anim()
	{
		yield return new WaitForSeconds(2);
		close_eyesGreen.GetComponent<SpriteRenderer>().enabled = false;
		
		yield return new WaitForSeconds(0.5f);
		close_eyesGreen.GetComponent<SpriteRenderer>().enabled = true;
		StartCoroutine("eyes_anim");
	}
	
	IEnumerator eyes_anim1()
	{
		yield return new WaitForSeconds(0.5f);
		close_eyesBlue.GetComponent<SpriteRenderer>().enabled = false;
		
		yield return new WaitForSeconds(1);
		close_eyesBlue.GetComponent<SpriteRenderer>().enabled = true;
		StartCoroutine("eyes_anim1");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void handShow()
	{
		iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("position",new Vector3(-3.91f,-0.19f,0),"time",1,
		                                                   "looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	
	public void click11 ()
	{
		DorbeVan.ShowInterstitial ();
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		Application.LoadLevel("Main");
	}

}
