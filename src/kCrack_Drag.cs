/*
 * Lets the player drag an object, which snaps back to its pickup point on release; for the object
 * named machine it also runs a seven-stage sequence. Each drag call fades sprite "1". Once a
 * sprite's alpha reaches zero, it raises a usedN flag on GameManager that lets the next numbered
 * sprite fade in the same call. The first time each sprite clears, the pointing hand moves on and
 * a particle burst plays. After sprite "7" clears, every piece is hidden and kCrack_Main's
 * CrackNext button is shown.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, and this
/// attribute makes Unity add a BoxCollider if one is missing.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class kCrack_Drag : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private bool isDrag;  
	private Vector3 screenPoint;
	/// <summary>
	/// offset is the gap between the object and the pointer's world position at press time. It is
	/// added back on every drag call, so the object keeps its grab point instead of jumping its
	/// centre under the pointer.
	/// </summary>
	private Vector3 offset;

	private void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The cursor stays hidden for the whole drag and is shown again in OnMouseUp.
		Cursor.visible = false;

		if (ActionDownEvent != null)
		{
			ActionDownEvent.Invoke();
		}

		isDrag = true;

		if (gameObject.transform.name == "machine") {
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		}
		// The press position is stored on the shared GameManager so that OnMouseUp can put the
		// object back there; each later press of any object using this script overwrites it.
		GameManager.Instance.is_old_position = gameObject.transform.position;

  	}


	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent.Invoke();
		}
		// Only the machine drives the stages; any other object using this script just follows the
		// pointer.
		if (gameObject.transform.name == "machine") {

			if (GameObject.Find ("weldingSound").GetComponent<AudioSource>().isPlaying == false) {
				GameObject.Find ("weldingSound").GetComponent<AudioSource> ().Play ();
			}

		// Each drag call takes 0.008 from the alpha and resets RGB to white, so from an alpha of 1
		// about 125 calls clear the first sprite.
		GameObject.Find ("1").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("1").GetComponent <SpriteRenderer> ().color.a - 0.008f);
			if (GameObject.Find ("1").GetComponent <SpriteRenderer> ().color.a <= 0)
			{
				// The click, the sparks and the hands change once: while hand1 still points at "1".
				if (GameObject.Find ("hand1").GetComponent <SpriteRenderer> ().enabled) {
					GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Gud1").GetComponent <ParticleSystem> ().Play();
					GameObject.Find ("hand1").GetComponent <SpriteRenderer> ().enabled = false;
					GameObject.Find ("hand2").GetComponent <SpriteRenderer> ().enabled = true;
				}
			GameManager.Instance.used2 = true; 
			}

			// The flag is set just above and cleared here within the same call, so it only relays:
			// sprite "2" fades only in calls where sprite "1" is already at or below zero. The
			// same pattern links each later stage, so the sprites clear strictly in order.
			if (GameManager.Instance.used2 == true) {
				GameManager.Instance.used2 = false;
				GameObject.Find ("2").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("2").GetComponent <SpriteRenderer> ().color.a - 0.008f);
				if (GameObject.Find ("2").GetComponent <SpriteRenderer> ().color.a <= 0)
				{
					if (GameObject.Find ("hand2").GetComponent <SpriteRenderer> ().enabled) {
						GameObject.Find ("Gud1").GetComponent <ParticleSystem> ().Stop();
						GameObject.Find ("Gud2").GetComponent <ParticleSystem> ().Play();
						GameObject.Find ("hand2").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("hand3").GetComponent <SpriteRenderer> ().enabled = true;
					}
					GameManager.Instance.used3 = true; 
				}
			}

			if (GameManager.Instance.used3 == true) {
				GameManager.Instance.used3 = false;
				GameObject.Find ("3").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("3").GetComponent <SpriteRenderer> ().color.a - 0.008f);
				if (GameObject.Find ("3").GetComponent <SpriteRenderer> ().color.a <= 0)
				{
					if (GameObject.Find ("hand3").GetComponent <SpriteRenderer> ().enabled) {
						GameObject.Find ("Gud2").GetComponent <ParticleSystem> ().Stop();
						GameObject.Find ("Gud3").GetComponent <ParticleSystem> ().Play();
						GameObject.Find ("hand3").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("hand4").GetComponent <SpriteRenderer> ().enabled = true;
					}
					GameManager.Instance.used4 = true; 
				}
			}

			if (GameManager.Instance.used4 == true) {
				GameManager.Instance.used4 = false;
				GameObject.Find ("4").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("4").GetComponent <SpriteRenderer> ().color.a - 0.008f);
				if (GameObject.Find ("4").GetComponent <SpriteRenderer> ().color.a <= 0)
				{
					if (GameObject.Find ("hand4").GetComponent <SpriteRenderer> ().enabled) {
						GameObject.Find ("Gud3").GetComponent <ParticleSystem> ().Stop();
						GameObject.Find ("Gud4").GetComponent <ParticleSystem> ().Play();
						GameObject.Find ("hand4").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("hand5").GetComponent <SpriteRenderer> ().enabled = true;
					}
					GameManager.Instance.used5 = true; 
				}
			}

			if (GameManager.Instance.used5 == true) {
				GameManager.Instance.used5 = false;
				GameObject.Find ("5").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("5").GetComponent <SpriteRenderer> ().color.a - 0.008f);
				if (GameObject.Find ("5").GetComponent <SpriteRenderer> ().color.a <= 0)
				{
					if (GameObject.Find ("hand5").GetComponent <SpriteRenderer> ().enabled) {
						GameObject.Find ("Gud4").GetComponent <ParticleSystem> ().Stop();
						// Stages one, five, six and seven play the click sound at the hand change;
						// stages two to four do not.
						GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Gud5").GetComponent <ParticleSystem> ().Play();
						GameObject.Find ("hand5").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("hand6").GetComponent <SpriteRenderer> ().enabled = true;
					}
					GameManager.Instance.used6 = true; 
				}
			}

			if (GameManager.Instance.used6 == true) {
				GameManager.Instance.used6 = false;
				GameObject.Find ("6").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("6").GetComponent <SpriteRenderer> ().color.a - 0.008f);
				if (GameObject.Find ("6").GetComponent <SpriteRenderer> ().color.a <= 0)
				{
					if (GameObject.Find ("hand6").GetComponent <SpriteRenderer> ().enabled) {
						GameObject.Find ("Gud5").GetComponent <ParticleSystem> ().Stop();
						GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Gud6").GetComponent <ParticleSystem> ().Play();
						GameObject.Find ("hand6").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("hand7").GetComponent <SpriteRenderer> ().enabled = true;
					}
					GameManager.Instance.used7 = true; 
				}
			}

			if (GameManager.Instance.used7 == true) {
				GameManager.Instance.used7 = false;
				GameObject.Find ("7").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("7").GetComponent <SpriteRenderer> ().color.a - 0.008f);
				if (GameObject.Find ("7").GetComponent <SpriteRenderer> ().color.a <= 0)
				{
					if (GameObject.Find ("hand7").GetComponent <SpriteRenderer> ().enabled) {
						GameObject.Find ("Gud6").GetComponent <ParticleSystem> ().Stop();
						GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Gud7").GetComponent <ParticleSystem> ().Play();
						GameObject.Find ("hand7").GetComponent <SpriteRenderer> ().enabled = false;
						// The last stage hides the machine, the mover and every numbered sprite,
						// then shows the CrackNext button of the kCrack_Main on the object named
						// Main. With hand7 now hidden, this block cannot run again.
						GameObject.Find ("machine").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("mover").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("1").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("2").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("3").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("4").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("5").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("6").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("7").GetComponent <SpriteRenderer> ().enabled = false;
						GameObject.Find ("Main").GetComponent <kCrack_Main> ().CrackNext.gameObject.SetActive (true);
					}
				}
			}
		}
	}

	private void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent.Invoke();
		}
		// Release always returns the object to the position saved in OnMouseDown, so a drag never
		// leaves it somewhere new.
		gameObject.transform.position  = GameManager.Instance.is_old_position;
	}
}
