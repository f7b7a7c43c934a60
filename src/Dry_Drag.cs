/*
 * Runs a drag-and-drop sequence for eight items: each is dropped on a target zone, made "dry" by
 * dragging the object named dryer until overlay sprites fade out, then swapped for a second sprite
 * that is dropped into a storage zone. One Dry_Drag sits on every draggable object, and
 * OnMouseDrag picks its behaviour by comparing the object's own name, so the same code acts as a
 * wet item, as the dryer or as a dry item. Instances share state through GameManager.Instance:
 * dPotCount says which item waits under the dryer, and is_old_position holds where the current
 * press began. Each stage unlocks the next by enabling a BoxCollider: a wet drop enables the
 * dryer, finished drying enables a door object, and a storage drop Invokes a method one second
 * later that enables the next wet item. The order is glass, cup, glassGreen, Plate, pot, potCover,
 * frypan, panCover.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity adds a BoxCollider if one is missing; the OnMouse callbacks need a collider, and the code
/// locks or unlocks an object by toggling BoxCollider.enabled, since a disabled collider receives
/// no presses.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Dry_Drag : MonoBehaviour
{
    /// <summary>
    /// Set on every press and cleared only when a drop counts, so it guards each drop block to run
    /// once per press and tells OnMouseUp whether to snap the object back.
    /// </summary>
    private bool isDrag = false;
    /// <summary>
    /// Nothing in this class writes screenPoint, so its z stays 0 and every ScreenToWorldPoint call
    /// below converts the mouse at a depth of zero from the camera.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the mouse point at the moment of the press, added
    /// back on every drag frame so the object keeps its grip point instead of jumping to the
    /// cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Raised on press, on every drag frame and on release; each is checked for null first, so
    /// having no subscribers is fine.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Starts a press: records the grip offset, hides the cursor, notifies listeners, arms isDrag
    /// and saves the start position for OnMouseUp.
    /// </summary>
    void OnMouseDown()
    {
        // Example: object at (-1, 2, 0) and mouse mapping to (-1.5, 1.8, 0) gives offset (0.5,
        // 0.2, 0); later frames add that to the mouse point.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The cursor stays hidden until OnMouseUp turns it back on.
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        // Armed after the event fires; only a counted drop in OnMouseDrag clears it.
        isDrag = true;
        // A single slot on the shared GameManager, so only the most recent press is remembered;
        // OnMouseUp on any instance reads whatever the last press wrote.
        GameManager.Instance.is_old_position = gameObject.transform.position;
    }

    /// <summary>
    /// Called every frame while the button is held after a press on this collider, even if the
    /// mouse does not move. It moves the object, then walks name-based sections: wet-item drops,
    /// dryer progress chosen by dPotCount, and dry-item drops. Only sections whose name matches
    /// act, so one drag frame touches one object's rules.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Mouse converted at the same depth as in OnMouseDown plus the stored offset, so the grip
        // point follows the cursor.
        Vector3 new_pos_after_drag = Camera.main.ScreenToWorldPoint(mousePos) + offset;
        // The move happens before the zone tests, so they see this frame's position.
        transform.position = new_pos_after_drag;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        // First of eight wet-item sections with the same shape: name check, drop-zone test, isDrag
        // guard, then lock the item, place it, call in the dryer and set dPotCount.
        if(transform.name == "glass")
        {
            // This Play call sits outside the zone test, so it runs on every drag frame of this
            // item, not only on a drop.
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // The target zone is open on all sides: x strictly between -4 and -2, y strictly
            // between -3 and -1.5. A position of (-3, -2) counts; (-2, -2) does not, because the
            // bounds are exclusive.
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > -3 && gameObject.transform.position.y < -1.5)
                {
                    // Only the first frame inside the zone in a press gets past here, because the
                    // next line clears the flag.
                    if (isDrag == true)
                    {
                        // Cleared so this block cannot repeat during the same press and so
                        // OnMouseUp leaves the item where iTween puts it instead of snapping it
                        // back.
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        // Logs dPotCount before this block overwrites it below.
                        Debug.Log("count" + GameManager.Instance.dPotCount);
                        // Turning off the item's own collider ends any further presses on it; the
                        // item stays visible.
                        GameObject.Find("glass").GetComponent<BoxCollider>().enabled = false;
                        // iTween's default duration applies since the hash gives no time; (-3.52,
                        // -1.96) lies inside the zone, so the item settles at one fixed spot
                        // wherever it was dropped.
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.52f, -1.96f, 0)));
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;

                        // The dryer is unlocked and slid to (-2.46, -0.44); its drying sections
                        // below only do anything once it is dragged.
                        GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-2.46f, -0.44f, 0)));
                        // Each wet item writes its own code, 1 to 8 in the order glass, cup,
                        // glassGreen, Plate, pot, potCover, frypan, panCover; the dryer sections
                        // use this number to pick which overlay sprites to fade.
                        GameManager.Instance.dPotCount = 1;
                    }
                }
            }
        }

        // Same as the glass section, with dPotCount set to 2.
        if (transform.name == "cup")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > -3 && gameObject.transform.position.y < -1.5)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        Debug.Log("count" + GameManager.Instance.dPotCount);
                        GameObject.Find("cup").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.52f, -1.96f, 0)));
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;

                        GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-2.46f, -0.44f, 0)));
                        GameManager.Instance.dPotCount = 2;
                    }
                }
            }
        }

        // Same pattern with code 3; unlike glass and cup it also turns the hand5 hint on at drop
        // time.
        if (transform.name == "glassGreen")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > -3 && gameObject.transform.position.y < -1.5)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        Debug.Log("count" + GameManager.Instance.dPotCount);
                        GameObject.Find("glassGreen").GetComponent<BoxCollider>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.52f, -1.96f, 0)));
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-2.46f, -0.44f, 0)));
                        GameManager.Instance.dPotCount = 3;
                    }
                }
            }
        }
        // Code 4; hides only hand2 and shows hand4, leaving hand3 as it was.
        if (transform.name == "Plate")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > -3 && gameObject.transform.position.y < -1.5)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        Debug.Log("count" + GameManager.Instance.dPotCount);
                        GameObject.Find("Plate").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.52f, -1.96f, 0)));
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;

                        GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-2.46f, -0.44f, 0)));
                        GameManager.Instance.dPotCount = 4;
                    }
                }
            }
        }

        // Code 5; hides hand1, hand2, hand3 and hand6 together.
        if (transform.name == "pot")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > -3 && gameObject.transform.position.y < -1.5)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        Debug.Log("count" + GameManager.Instance.dPotCount);
                        GameObject.Find("pot").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.52f, -1.96f, 0)));
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-2.46f, -0.44f, 0)));
                        GameManager.Instance.dPotCount = 5;
                    }
                }
            }
        }

        //for cover
        if (transform.name == "potCover")
        {
            // Code 6; the hint changes match the pot section.
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > -3 && gameObject.transform.position.y < -1.5)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        Debug.Log("count" + GameManager.Instance.dPotCount);
                        GameObject.Find("potCover").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.52f, -1.96f, 0)));
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-2.46f, -0.44f, 0)));
                        GameManager.Instance.dPotCount = 6;
                    }
                }
            }
        }
        // Code 7; same hint changes as pot and potCover.
        if (transform.name == "frypan")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > -3 && gameObject.transform.position.y < -1.5)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        Debug.Log("count" + GameManager.Instance.dPotCount);
                        GameObject.Find("frypan").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.52f, -1.96f, 0)));
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-2.46f, -0.44f, 0)));
                        GameManager.Instance.dPotCount = 7;
                    }
                }
            }
        }

        //for cover
        if (transform.name == "panCover")
        {
            // Code 8, the last wet item; its dry form is later handled by the panCover1 section.
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > -3 && gameObject.transform.position.y < -1.5)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        Debug.Log("count" + GameManager.Instance.dPotCount);
                        GameObject.Find("panCover").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.52f, -1.96f, 0)));
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-2.46f, -0.44f, 0)));
                        GameManager.Instance.dPotCount = 8;
                    }

                }
            }

        }
        // Dryer sections: each tests dPotCount first and then the name, so only dragging the
        // object named dryer does anything, and only the section for the item most recently
        // dropped runs.
        if (GameManager.Instance.dPotCount == 1)
        {
            if (transform.name == "dryer")
            {
                // Checked before Play so the sound keeps running instead of restarting each frame,
                // unlike the click sound in the wet-item sections.
                if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
                }
                // Alpha drops by 0.008 per drag frame and RGB is reset to white; from a full alpha
                // of 1 it takes about 125 held frames to reach 0, whether or not the dryer moves.
                GameObject.Find("glassd1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("glassd1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                // glassd1 is hidden once faded, but completion below depends only on glassd2 and
                // the glass sprite.
                if (GameObject.Find("glassd1").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    GameObject.Find("glassd1").GetComponent<SpriteRenderer>().enabled = false;
                }
                GameObject.Find("glassd2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("glassd2").GetComponent<SpriteRenderer>().color.a - 0.008f);
                // Both sprites are read again through GameObject.Find each frame; completion needs
                // glassd2 faded to 0 or below while the wet glass is still showing.
                if (GameObject.Find("glassd2").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("glass").GetComponent<SpriteRenderer>().enabled)
                {
                    // Finishing steps for the glass. The dryer is parked off to the left at
                    // (-6.46, -0.44), and the wet sprite is swapped for its dry counterpart,
                    // glass1, which is the object dragged into the cupboard next. The cupboard
                    // door's collider is switched on. They run once: the wet glass they hide
                    // is part of the check.
                    iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-6.46f, -0.44f, 0)));
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("glass1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("glass").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = true;
                    if (GameManager.Instance.dPotCount == 1)
                    {
                        GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = true;
                    }

                }
            }
        }
        // Cup drying: same two-overlay pattern as the glass, using cupd1 and cupd2, with cup1 as
        // the dry sprite.
        if (GameManager.Instance.dPotCount == 2)
        {
            if (transform.name == "dryer")
            {
                if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("cupd1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("cupd1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                if (GameObject.Find("cupd1").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    GameObject.Find("cupd1").GetComponent<SpriteRenderer>().enabled = false;
                }
                GameObject.Find("cupd2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("cupd2").GetComponent<SpriteRenderer>().color.a - 0.008f);
                // Requiring the cup sprite to be enabled makes this block run once, since the
                // block itself disables it.
                if (GameObject.Find("cupd2").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("cup").GetComponent<SpriteRenderer>().enabled)
                {
                    iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-6.46f, -0.44f, 0)));
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("cup1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("cup").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = true;
                    // Unlike the glass section, closeRight is enabled here without a further
                    // dPotCount test.
                    GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = true;

                }
            }
        }

        // glassGreen drying uses a single overlay, greend1, which is hidden only inside the
        // completion block rather than as soon as it fades.
        if (GameManager.Instance.dPotCount == 3)
        {
            if (transform.name == "dryer")
            {
                if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("greend1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("greend1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                // Completes once greend1 is fully faded and the wet glassGreen sprite is still
                // enabled.
                if (GameObject.Find("greend1").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("glassGreen").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("greend1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-6.46f, -0.44f, 0)));
                    GameObject.Find("glassGreen1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("glassGreen").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = true;
                }
            }

        }
        // The log sits before the name check, so it prints on every drag frame of any object while
        // dPotCount is 4.
        if (GameManager.Instance.dPotCount == 4)
        {
            Debug.Log("Working");
            if (transform.name == "dryer")
            {
                if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
                }
                // The Plate has one overlay, plated1, faded at the same 0.008 per frame.
                GameObject.Find("plated1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("plated1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                if (GameObject.Find("plated1").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("Plate").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("plated1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-6.46f, -0.44f, 0)));
                    GameObject.Find("Plate1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("Plate").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
                    // The Plate unlocks closeLeft, where the glass, cup and glassGreen sections
                    // unlock closeRight.
                    GameObject.Find("closeLeft").GetComponent<BoxCollider>().enabled = true;
                }
            }
        }

        // pot, potCover, frypan and panCover share this shape: one overlay, hand6 shown on
        // completion and closeMirror unlocked.
        if (GameManager.Instance.dPotCount == 5)
        {
            if (transform.name == "dryer")
            {
                if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
                }
                // potd1 fades 0.008 per held frame like the other overlays.
                GameObject.Find("potd1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("potd1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                if (GameObject.Find("potd1").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("pot").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("potd1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-6.46f, -0.44f, 0)));
                    GameObject.Find("pot1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("pot").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = true;
                }
            }
        }

        // potCover drying uses potCoverd1 and reveals potCover1.
        if (GameManager.Instance.dPotCount == 6)
        {
            if (transform.name == "dryer")
            {
                if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("potCoverd1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("potCoverd1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                if (GameObject.Find("potCoverd1").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("potCover").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("potCoverd1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-6.46f, -0.44f, 0)));
                    GameObject.Find("potCover1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("potCover").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
        // frypan drying uses frypand1 and reveals frypan1.
        if (GameManager.Instance.dPotCount == 7)
        {
            if (transform.name == "dryer")
            {
                if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("frypand1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("frypand1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                if (GameObject.Find("frypand1").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("frypan").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("frypand1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-6.46f, -0.44f, 0)));
                    GameObject.Find("frypan1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("frypan").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
        // panCover drying uses panCoverd1; completion disables the panCover sprite, which
        // panCover() later reads to keep the wet panCover's collider off.
        if (GameManager.Instance.dPotCount == 8)
        {
            if (transform.name == "dryer")
            {
                if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
                }
                GameObject.Find("panCoverd1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("panCoverd1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                if (GameObject.Find("panCoverd1").GetComponent<SpriteRenderer>().color.a <= 0 && GameObject.Find("panCover").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("panCoverd1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-6.46f, -0.44f, 0)));
                    GameObject.Find("panCover1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("panCover").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = true;

                }
            }
        }

        // Dry-item sections: dropped in a storage zone, each item is locked, placed, shrunk and
        // then schedules the method that unlocks the next wet item. This zone is x strictly
        // between -4 and -2 and y strictly between 0 and 3.
        if (transform.name == "glass1")
        {
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > 0 && gameObject.transform.position.y < 3)
                {
                    // Same once-per-press guard as the wet drops; clearing it also keeps OnMouseUp
                    // from pulling the item back.
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                        // Both the item's Animator and its collider are turned off, so it no
                        // longer animates and cannot be picked up again.
                        GameObject.Find("glass1").GetComponent<Animator>().enabled = false;
                        GameObject.Find("glass1").GetComponent<BoxCollider>().enabled = false;
                        // Placed at (-2.16, 0.78) and scaled to 0.35 on all axes, both with
                        // iTween's default timing.
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.16f, 0.78f, 0)));
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
                        // The cup collider is enabled here, and cup1() enables it again one second
                        // later.
                        GameObject.Find("cup").GetComponent<BoxCollider>().enabled = true;
                        // Invoke looks the method up by name on this component, so cup1() runs one
                        // second later; renaming that method would silently break the chain.
                        Invoke("cup1", 1f);
                    }
                }
            }
        }

        // Same storage zone as glass1; this drop schedules glassGreen(), which unlocks the wet
        // glassGreen.
        if (transform.name == "cup1")
        {
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > 0 && gameObject.transform.position.y < 3)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("cup1").GetComponent<Animator>().enabled = false;
                        GameObject.Find("cup1").GetComponent<BoxCollider>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
                        // Placed at (-2.13, 1.47), higher than glass1 in the same zone.
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.13f, 1.47f, 0)));
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                        Invoke("glassGreen", 1f);
                    }
                }
            }
        }
        // The pot1 zone is x strictly between 1 and 3 and y strictly between -1 and 3, on the
        // other side from the glass zone; the drop plays Gud3 rather than Gud2.
        if (transform.name == "pot1")
        {
            if (gameObject.transform.position.x > 1 && gameObject.transform.position.x < 3)
            {
                if (gameObject.transform.position.y > -1 && gameObject.transform.position.y < 3)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("pot1").GetComponent<Animator>().enabled = false;
                        GameObject.Find("pot1").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(2.81f, -0.93f, 0)));
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                        // Schedules potCover(), which unlocks the wet potCover.
                        Invoke("potCover", 1f);
                    }
                }
            }
        }
        // This zone's x range runs from -1, wider than pot1's, so a drop anywhere from -1 to 3
        // counts.
        if (transform.name == "potCover1")
        {
            if (gameObject.transform.position.x > -1 && gameObject.transform.position.x < 3)
            {
                if (gameObject.transform.position.y > -1 && gameObject.transform.position.y < 3)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("potCover1").GetComponent<Animator>().enabled = false;
                        GameObject.Find("potCover1").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(2.68f, -0.81f, 0)));
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                        // Schedules frypan1(), which unlocks the wet frypan.
                        Invoke("frypan1", 1f);
                    }
                }
            }
        }
        // Same zone as potCover1; the drop schedules panCover().
        if (transform.name == "frypan1")
        {
            if (gameObject.transform.position.x > -1 && gameObject.transform.position.x < 3)
            {
                if (gameObject.transform.position.y > -1 && gameObject.transform.position.y < 3)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("frypan1").GetComponent<Animator>().enabled = false;
                        GameObject.Find("frypan1").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.6f, -0.93f, 0)));
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                        Invoke("panCover", 1f);
                    }
                }
            }
        }
        // Last item in the chain: besides the usual placing, it hides four basket sprites and
        // slides Button11.
        if (transform.name == "panCover1")
        {
            if (gameObject.transform.position.x > -1 && gameObject.transform.position.x < 3)
            {
                if (gameObject.transform.position.y > -1 && gameObject.transform.position.y < 3)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("panCover1").GetComponent<Animator>().enabled = false;
                        GameObject.Find("panCover1").GetComponent<BoxCollider>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.43f, -0.82f, 0)));
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                        GameObject.Find("baskit1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("baskit2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("baskit11").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("baskit21").GetComponent<SpriteRenderer>().enabled = false;
                        // Only the y coordinate is tweened, to 2.49; x and z stay as they are.
                        iTween.MoveTo(GameObject.Find("Button11"), iTween.Hash("y", 2.49f));
                        // panCover() runs a second time here; because the wet panCover sprite was
                        // disabled when it finished drying, that call leaves its collider off.
                        Invoke("panCover", 1f);
                    }
                }
            }
        }


        // Plate1 uses the glass storage zone but toggles hand1 and hand4, and schedules pot1().
        if (transform.name == "Plate1")
        {
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > 0 && gameObject.transform.position.y < 3)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("Plate1").GetComponent<Animator>().enabled = false;
                        GameObject.Find("Plate1").GetComponent<BoxCollider>().enabled = false;
                        // Placed at (-3.84, 1.06) and shrunk to 0.35 like the other dry items.
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.84f, 1.06f, 0)));
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                        Invoke("pot1", 1f);
                    }
                }
            }
        }
        // glassGreen1 uses the same zone as glass1 and cup1 and schedules plate(), which unlocks
        // the wet Plate.
        if (transform.name == "glassGreen1")
        {
            if (gameObject.transform.position.x > -4 && gameObject.transform.position.x < -2)
            {
                if (gameObject.transform.position.y > 0 && gameObject.transform.position.y < 3)
                {
                    if (isDrag == true)
                    {
                        isDrag = false;
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("glassGreen1").GetComponent<Animator>().enabled = false;
                        GameObject.Find("glassGreen1").GetComponent<BoxCollider>().enabled = false;
                        // Placed at (-2.7, 0.78), beside glass1's (-2.16, 0.78).
                        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.7f, 0.78f, 0)));
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                        Invoke("plate", 1f);
                    }
                }
            }
        }

    }

    /// <summary>
    /// A release puts the object back where the press began unless its drop counted; then the
    /// iTween move already started carries the item to its slot. A drop outside every zone simply
    /// sends the item home. The dryer, which clears no isDrag, always goes back and is then carried
    /// on toward its parking spot.
    /// </summary>
    void OnMouseUp()
    {
        // Undoes the hide from OnMouseDown.
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // isDrag is still true only when no drop cleared it during this press, and the position
        // restored is the shared one saved by the most recent press.
        if (isDrag)
        {
            gameObject.transform.position = GameManager.Instance.is_old_position;
        }
    }
    /// <summary>
    /// Invoked one second after glass1 is stored. Locks closeRight, clears the shared sponch flag,
    /// tweens closeRight to (-2.39, 1.55) over three seconds and unlocks the wet cup.
    /// </summary>
    public void cup1()
    {
        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
        GameManager.Instance.sponch = false;
        Debug.Log("i am not here");
        GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = false;
        iTween.MoveTo(GameObject.Find("closeRight"), iTween.Hash("position", new Vector3(-2.39f, 1.55f, 0), "time", 3f));
        GameObject.Find("cup").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Invoked after Plate1 is stored; locks closeLeft, tweens it to (-4, 1.55) over three seconds
    /// and unlocks the wet pot.
    /// </summary>
    public void pot1()
    {
        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("closeLeft").GetComponent<BoxCollider>().enabled = false;
        GameManager.Instance.sponch = false;
        GameObject.Find("pot").GetComponent<BoxCollider>().enabled = true;
        iTween.MoveTo(GameObject.Find("closeLeft"), iTween.Hash("position", new Vector3(-4f, 1.55f, 0), "time", 3f));
    }
    /// <summary>
    /// Invoked after pot1 is stored; locks closeMirror, tweens it to (3.09, -1.09) over three
    /// seconds and unlocks the wet potCover.
    /// </summary>
    public void potCover()
    {
        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("potCover").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.sponch = false;
        iTween.MoveTo(GameObject.Find("closeMirror"), iTween.Hash("position", new Vector3(3.09f, -1.09f, 0), "time", 3f));
    }
    /// <summary>
    /// Invoked after glassGreen1 is stored; handles closeRight the same way as cup1() and unlocks
    /// the wet Plate.
    /// </summary>
    public void plate()
    {
        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Plate").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.sponch = false;
        iTween.MoveTo(GameObject.Find("closeRight"), iTween.Hash("position", new Vector3(-2.39f, 1.55f, 0), "time", 3f));
    }
    /// <summary>
    /// Invoked after cup1 is stored; handles closeRight as cup1() does and unlocks the wet
    /// glassGreen.
    /// </summary>
    public void glassGreen()
    {
        GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("glassGreen").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.sponch = false;
        iTween.MoveTo(GameObject.Find("closeRight"), iTween.Hash("position", new Vector3(-2.39f, 1.55f, 0), "time", 3f));
    }
    /// <summary>
    /// Invoked after potCover1 is stored; hides hand4 rather than hand5, handles closeMirror as
    /// potCover() does and unlocks the wet frypan.
    /// </summary>
    public void frypan1()
    {
        GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("frypan").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.sponch = false;
        iTween.MoveTo(GameObject.Find("closeMirror"), iTween.Hash("position", new Vector3(3.09f, -1.09f, 0), "time", 3f));
    }
    /// <summary>
    /// Invoked both after frypan1 and after panCover1 are stored; each time it hides hand4 and
    /// hand1, locks closeMirror and tweens it to (3.09, -1.09) over three seconds.
    /// </summary>
    public void panCover()
    {
        GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = false;
        // Unlocks the wet panCover only while it still waits in its basket, not after it is dried.
        GameObject.Find("panCover").GetComponent<BoxCollider>().enabled = GameObject.Find("panCover").GetComponent<SpriteRenderer>().enabled;
        GameManager.Instance.sponch = false;
        iTween.MoveTo(GameObject.Find("closeMirror"), iTween.Hash("position", new Vector3(3.09f, -1.09f, 0), "time", 3f));
    }
}
