/*
 * Opens cupboard doors on a press and unlocks the item the current step needs. The pressed
 * object's name selects the door, and each press plays the ryling and click sounds.
 * GameManager.potCount then decides whether that door slides open and which item gets its
 * BoxCollider and Animator switched on.
 */
using System;
using UnityEngine;

public class openDoor : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private bool isDrag;  
	private Vector3 screenPoint;
	private Vector3 offset;

	private void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;

		if (ActionDownEvent != null)
		{
			ActionDownEvent.Invoke();
		}

		isDrag = true;
		// The steps are split across the doors: the right door handles potCount 1, 2 and 6, the
		// mirror handles 3 and 4, and the left handles 5. Any other value only plays the two
		// sounds.
		if (gameObject.transform.name == "closeRight") {
			GameObject.Find ("ryling").GetComponent <AudioSource> ().Play ();
			GameObject.Find ("click").GetComponent <AudioSource> ().Play ();
		if (GameManager.Instance.potCount == 1) {
				GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Gud2").GetComponent <ParticleSystem> ().Play();
				// The door glides to its open position over 3 seconds. Enabling glass1's
				// BoxCollider lets it receive mouse events, and enabling its Animator starts its
				// animation.
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-3.39f, 1.55f, 0), "time", 3f));
				GameObject.Find ("glass1").GetComponent <BoxCollider> ().enabled = true;
				GameObject.Find ("glass1").GetComponent <Animator> ().enabled = true;
			}

			// With potCount 2 the same door opens again, this time for cup1. These separate ifs
			// never both fire, because potCount holds a single value.
			if (GameManager.Instance.potCount == 2) {
				GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Gud2").GetComponent <ParticleSystem> ().Play();
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-3.39f, 1.55f, 0), "time", 3f));
				GameObject.Find ("cup1").GetComponent <BoxCollider> ().enabled = true;
				GameObject.Find ("cup1").GetComponent <Animator> ().enabled = true;
			}

			// Step 6 returns to the right door to unlock glassGreen1.
			if (GameManager.Instance.potCount == 6) {
				GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Gud2").GetComponent <ParticleSystem> ().Play();
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-3.39f, 1.55f, 0), "time", 3f));
				GameObject.Find ("glassGreen1").GetComponent <BoxCollider> ().enabled = true;
				GameObject.Find ("glassGreen1").GetComponent <Animator> ().enabled = true;
			}

		}

		if (gameObject.transform.name == "closeMirror") {
			GameObject.Find ("ryling").GetComponent <AudioSource> ().Play ();
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.potCount == 3) {
				Debug.Log ("error1");
				GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Gud3").GetComponent <ParticleSystem> ().Play();
				// The mirror door slides to its own point; the right and left doors both move to
				// -3.39, 1.55.
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (4f, -1.09f, 0), "time", 3f));
				GameObject.Find ("pot1").GetComponent <BoxCollider> ().enabled = true;
				GameObject.Find ("pot1").GetComponent <Animator> ().enabled = true;
			}

			if (GameManager.Instance.potCount == 4) {
				GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Gud3").GetComponent <ParticleSystem> ().Play();
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (4f, -1.09f, 0), "time", 3f));
				GameObject.Find ("potCover1").GetComponent <BoxCollider> ().enabled = true;
				GameObject.Find ("potCover1").GetComponent <Animator> ().enabled = true;
			}


		}

		if (gameObject.transform.name == "closeLeft") {
			GameObject.Find ("ryling").GetComponent <AudioSource> ().Play ();
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Step 5 opens the left door and unlocks Plate1.
		if (GameManager.Instance.potCount == 5) {
				GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Gud2").GetComponent <ParticleSystem> ().Play();
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-3.39f, 1.55f, 0), "time", 3f));
				GameObject.Find ("Plate1").GetComponent <BoxCollider> ().enabled = true;
				GameObject.Find ("Plate1").GetComponent <Animator> ().enabled = true;
			}
		}
	}
}
