/*
 * Reacts to a click on the object it is attached to. It records the cursor offset, hides the
 * cursor, raises ActionDownEvent and sets isDrag. If the object is named closeRight, closeMirror
 * or closeLeft, it also plays two sounds and then checks the shared
 * GameManager.Instance.dPotCount. For certain counts it plays another sound and a particle effect,
 * tweens this object to a fixed world position over three seconds, and turns on the collider and
 * animator of one scene item. Every scene object is looked up by name on each click.
 */
using System;
using UnityEngine;

public class openDoor1 : MonoBehaviour
{
    bool isDrag;
    /// <summary>
    /// Never assigned in this class, so its z is 0 and the cursor is projected at zero distance
    /// from the camera.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// Object position minus cursor world point: an object at (2,1,0) clicked where the cursor maps
    /// to (1.5,1,0) gives (0.5,0,0).
    /// </summary>
    Vector3 offset;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        // The null check skips the call when nothing has subscribed.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        isDrag = true;
        // Name checks are exact and case-sensitive. The names differ, so at most one of the three
        // blocks runs.
        if(gameObject.transform.name == "closeRight")
        {
            // These two sounds play on every press of this object, whatever dPotCount is.
            GameObject.Find("ryling").GetComponent<AudioSource>().Play();
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // Counts 1, 2 and 3 each unlock a different item. Any other count leaves the object
            // where it is.
            if (GameManager.Instance.dPotCount == 1)
            {
                Debug.Log("i am here");
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                // Absolute world target, so repeated clicks at the same count send the object to
                // the same place rather than further along.
                iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-3.39f, 1.55f, 0f), "time", 3f));
                // Enabling the collider lets the item take mouse input. Enabling the animator
                // starts its animation.
                GameObject.Find("glass1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("glass1").GetComponent<Animator>().enabled = true;
            }
            if (GameManager.Instance.dPotCount == 2)
            {
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-3.39f, 1.55f, 0f), "time", 3f));
                GameObject.Find("cup1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("cup1").GetComponent<Animator>().enabled = true;
            }
            if (GameManager.Instance.dPotCount == 3)
            {
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-3.39f, 1.55f, 0f), "time", 3f));
                GameObject.Find("glassGreen1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("glassGreen1").GetComponent<Animator>().enabled = true;
            }
        }
        // The mirror handles counts 5 to 8, uses the Gud3 effect and moves to (4, -1.09, 0).
        if (gameObject.transform.name == "closeMirror")
        {
            GameObject.Find("ryling").GetComponent<AudioSource>().Play();
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (GameManager.Instance.dPotCount == 5)
            {
                Debug.Log("error1");
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();

                // A three-second tween; clicks during it run this method again and start another
                // MoveTo.
                iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(4f, -1.09f, 0f), "time", 3f));
                GameObject.Find("pot1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("pot1").GetComponent<Animator>().enabled = true;
            }
            if (GameManager.Instance.dPotCount == 6)
            {
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();

                iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(4f, -1.09f, 0f), "time", 3f));
                GameObject.Find("potCover1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("potCover1").GetComponent<Animator>().enabled = true;
            }
            if (GameManager.Instance.dPotCount == 7)
            {
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();

                iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(4f, -1.09f, 0f), "time", 3f));
                GameObject.Find("frypan1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("frypan1").GetComponent<Animator>().enabled = true;
            }
            if (GameManager.Instance.dPotCount == 8)
            {
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();

                iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(4f, -1.09f, 0f), "time", 3f));
                GameObject.Find("panCover1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("panCover1").GetComponent<Animator>().enabled = true;
            }
        }
        // Count 4 goes through here, using the same effect and target position as closeRight.
        if (gameObject.transform.name == "closeLeft")
        {
            GameObject.Find("ryling").GetComponent<AudioSource>().Play();
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (GameManager.Instance.dPotCount == 4)
            {
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-3.39f, 1.55f, 0f), "time", 3f));
                // Plate1 must exist with both components, or the chained lookup throws.
                GameObject.Find("Plate1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("Plate1").GetComponent<Animator>().enabled = true;
            }
        }
    }
}
