/*
 * Runs a step-by-step cleaning scene in which every draggable object carries this component, and
 * what a drag does depends on the object's name. A press records the grab offset and the start
 * position. A drag makes the object follow the cursor and tests whether it has reached a target
 * zone. A release snaps it back unless a target was reached, which is signalled by clearing
 * isDrag. Reaching a zone swaps sprites and colliders, moves the guiding hand with iTween, and
 * enables the collider of the next object to use, so each item goes to the sink, then sponge,
 * shampoo, scrubbing, tap on and off, a cupboard door, and finally its shelf. Timed steps are
 * chained with Invoke by method name, and progress is kept on GameManager.Instance, mainly
 * potCount, which counts items dropped in the sink and picks the mud sprite and cupboard used by
 * later steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kitchen_Drag : MonoBehaviour
{
    /// <summary>
    /// Raised on press, on every drag frame and on release, in that order within a gesture; each is
    /// null-checked, so having no subscriber is fine.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent; //드래그 이벤트
    public event System.Action ActionUpEvent;

    /// <summary>
    /// True from a press until this object reaches its target or the tap handle acts. It serves
    /// both as a one-shot guard, so a target's effects run once per press, and as the flag that
    /// decides whether OnMouseUp snaps the object back.
    /// </summary>
    bool isDrag;
    /// <summary>
    /// No line in this class assigns it, so its z stays 0 and every screen-to-world conversion
    /// below uses a depth of 0.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// Distance from the cursor's world point to the object at the moment of the press, added back
    /// on each drag frame so the object does not jump to centre on the cursor.
    /// </summary>
    Vector3 offset;

    void OnMouseDown()
    {
        // Example: an object at (1, 2) with the cursor mapping to (0.5, 1.8) gives an offset of
        // (0.5, 0.2), and dragging keeps that gap. The z difference is stored as well. Both here
        // and in OnMouseDrag the conversion uses the same depth, so adding the offset back
        // restores the object's own z.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The cursor stays hidden for the whole drag and is shown again only in OnMouseUp.
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        isDrag = true;


        // The hand hint moves to a point just above the sink zone that OnMouseDrag tests (x
        // between -1.79 and 1, y between -3 and -1.5), showing where the item goes.
        if (gameObject.transform.name == "glass")
        {
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.08f, -0.32f, 0f)));
        }
        if (gameObject.transform.name == "sponch" || gameObject.transform.name == "cup" || gameObject.transform.name == "pot" || gameObject.transform.name == "shampo")
        {
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.08f, -0.32f, 0f)));
        }

        // closeRight also matches the next check, so pressing it starts the click clip twice.
        if (gameObject.transform.name == "handle" || gameObject.transform.name == "handleOff"
            || gameObject.transform.name=="closeRight"|| gameObject.transform.name=="closeLeft"||
            gameObject.transform.name=="cup"|| gameObject.transform.name == "glass" || gameObject.transform.name=="sponch")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
        }

        if (gameObject.transform.name == "pot" || gameObject.transform.name == "Plate"||
            gameObject.transform.name== "closeRight")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
        }
        // A single slot on the GameManager singleton, shared by all instances, that OnMouseUp
        // reads to restore the object; each press overwrites it.
        GameManager.Instance.is_old_position = gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        // Uses the same depth as OnMouseDown, so the offset taken there stays valid for the whole
        // drag.
        Vector3 screenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 worldPoint = Camera.main.ScreenToWorldPoint(screenSpace) + offset;
        transform.position = worldPoint;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

        // The click clip is restarted on every drag frame of this branch, not only once on
        // arrival.
        if (gameObject.transform.name == "glass")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // Sink zone test. A glass at (0, -2) passes all four checks, while one at (0, -1)
            // fails the y < -1.5 check and keeps following the cursor.
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f && isDrag)
                        {
                            // Clearing the flag makes the block below run once per press and keeps
                            // OnMouseUp from snapping the glass back.
                            isDrag = false; 
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                            // The glass is the first item in the chain, so this makes potCount 1.
                            // The scrubbing branch and water1 read that value to choose the
                            // matching mud sprite and cupboard.
                            GameManager.Instance.potCount++;
                            // The dirty sprite and its mud overlay are hidden and replaced by the
                            // "1" copies, which are the objects the later shelf branches drag. The
                            // collider is turned off so the original cannot be grabbed again.
                            GameObject.Find("glass").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("glass").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("glassMud").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("glass1").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("glassMud1").GetComponent<SpriteRenderer>().enabled = true;
                            // The item eases into its resting spot in the sink, the hand moves
                            // over and turns upright, and the sponge becomes clickable, which
                            // starts the sponge step.
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.18f, -2.34f, 0f)));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.3f, -1.65f, 0f)));
                            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                            GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = true;
                        }
                    }
                }
            }
        }
        // Same flow as the glass. The cup is enabled by cup1(), so here potCount normally goes
        // from 1 to 2.
        if (gameObject.transform.name == "cup")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f && isDrag)
                        {
                            isDrag = false;
                            GameManager.Instance.potCount++;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("cup").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("cup").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("cupMud").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("cup1").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("cupMud1").GetComponent<SpriteRenderer>().enabled = true;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.18f, -2.34f, 0f)));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.3f, -1.65f, 0f)));
                            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                            GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = true;

                        }
                    }
                }
            }
        }
        // Same flow. The pot is enabled by pot1(), so potCount normally reaches 3 here.
        if (gameObject.transform.name == "pot")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f && isDrag)
                        {
                            isDrag = false;
                            GameManager.Instance.potCount++;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("pot").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("pot").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("potMud").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("pot1").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("potMud1").GetComponent<SpriteRenderer>().enabled = true;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.18f, -2.34f, 0f)));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.3f, -1.65f, 0f)));
                            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                            GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = true;
                        }
                    }
                }
            }

        }
        // Same flow. The cover is enabled by potCover(), so potCount normally reaches 4 here.
        if (gameObject.transform.name == "potCover")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f && isDrag)
                        {
                            isDrag = false;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                            GameManager.Instance.potCount++;
                            GameObject.Find("potCover").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("potCover").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("potCoverMud").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("potCover1").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("potCoverMud1").GetComponent<SpriteRenderer>().enabled = true;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.18f, -2.34f, 0f)));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.3f, -1.65f, 0f)));
                            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                            GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = true;
                        }
                    }
                }
            }
        }
        // Same flow. The plate is enabled by plate(), so potCount normally reaches 5 here. The mud
        // objects are looked up as "plateMud" and "plateMud1" in lower case.
        if (gameObject.transform.name == "Plate")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f && isDrag)
                        {
                            isDrag = false;
                            GameManager.Instance.potCount++;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Plate").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("Plate").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("plateMud").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("Plate1").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("plateMud1").GetComponent<SpriteRenderer>().enabled = true;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.18f, -2.34f, 0f)));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.3f, -1.65f, 0f)));
                            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                            GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = true;
                        }
                    }
                }
            }

        }
        // Same flow, and the last dirty item. It is enabled by glassGreen(), so potCount normally
        // reaches 6 here.
        if (gameObject.transform.name == "glassGreen")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f && isDrag)
                        {
                            isDrag = false;
                            GameManager.Instance.potCount++;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("glassGreen").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("glassGreen").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("glassGreenMud").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("glassGreen1").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("glassGreenMud1").GetComponent<SpriteRenderer>().enabled = true;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.18f, -2.34f, 0f)));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.3f, -1.65f, 0f)));
                            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                            GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = true;
                        }
                    }
                }
            }

        }

        // The sponge uses a wider zone, with x up to 1.5. Reaching it swaps the sponge for its
        // "sponch1" look and turns on the shampoo. The sponch1 collider stays off until showliquid
        // runs.
        if (gameObject.transform.name == "sponch")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1.5f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f && isDrag)
                        {
                            isDrag = false;

                            GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = false;
                            GameObject.Find("sponch1").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("sponch").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("shampo").GetComponent<BoxCollider2D>().enabled = true;
                            // The sponge eases to its rest spot and the hand moves over to point
                            // at the shampoo.
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.61f, -2.71f, 0f)));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.82f, 0.87f, 0f)));
                        }
                    }
                }
            }
        }
        if (gameObject.transform.name == "shampo")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // This is set on every drag frame of the shampoo, even before it reaches the zone.
            GameManager.Instance.sponch = true;

            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1.5f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f && isDrag)
                        {
                            isDrag = false;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-1.82f, -2.32f, 0f)));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.04f, -0.94f, 0f)));
                            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                            GameObject.Find("sponch").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("sponch1").GetComponent<SpriteRenderer>().enabled = true;
                            // The pour runs on timers: shampooOut 1 s after the drop, then
                            // showliquid 0.5 s later and backShampoo 1 s later. The liquid
                            // therefore appears about 1.5 s after the drop, and the bottle returns
                            // at about 2 s.
                            Invoke("shampooOut", 1f);
                        }
                    }
                }
            }
        }
        // Scrubbing. Unlike the other branches there is no isDrag test here, so every drag frame
        // inside the zone adds more foam. isDrag is never cleared in this branch, so releasing the
        // sponge snaps it back to where it was grabbed.
        if (gameObject.transform.name == "sponch1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // The rubbing clip is started only when it is silent, so repeated drag frames do not
            // restart it.
            if (!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
            }
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1.5f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f)
                        {
                            GameObject.Find("bubble").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("liquid1").GetComponent<SpriteRenderer>().enabled = false;
                            // Raises the sponge's draw order so it renders on top while scrubbing.
                            GameObject.Find("sponch1").GetComponent<SpriteRenderer>().sortingOrder = 4;
                            // The alpha rises by 0.06 per frame, and the RGB values are always
                            // reset to white. Starting from 0, 16 frames reach 0.96 and the 17th
                            // reaches 1.02, which passes the test below. Nothing in this class
                            // lowers the alpha again.
                            GameObject.Find("bubble").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("bubble").GetComponent<SpriteRenderer>().color.a + 0.06f);
                            if (GameObject.Find("bubble").GetComponent<SpriteRenderer>().color.a >= 1f)
                            {
                                // Foam is full. The hand moves back, the scrubbing sponge is
                                // hidden and locked, and the plain sponge is shown again.
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-1.8f, -1.36f, 0f)));
                                GameObject.Find("sponch1").GetComponent<SpriteRenderer>().enabled = false;
                                GameObject.Find("sponch1").GetComponent<BoxCollider2D>().enabled = false;
                                GameObject.Find("sponch").GetComponent<SpriteRenderer>().enabled = true;
                                // placingSponch is called by name one second later to ease the
                                // hidden scrubbing sponge to its resting spot.
                                Invoke("placingSponch", 1f);
                                // Scrubbing is done: the tap handle unlocks.
                                GameObject.Find("handle").GetComponent<BoxCollider2D>().enabled = true;
                                // potCount selects which item's leftover mud disappears: 1 glass,
                                // 2 cup, 3 pot, 4 cover, 5 plate, 6 green glass. Any other value
                                // hides none. Each branch also returns the sponge to its rest
                                // spot.
                                if (GameManager.Instance.potCount == 1)
                                {
                                    Debug.Log("removeMud");
                                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("glassMud1").GetComponent<SpriteRenderer>().enabled = false;
                                    iTween.MoveTo(GameObject.Find("sponch"), iTween.Hash("position", new Vector3(-3.61f, -2.71f, 0f)));
                                }
                                if (GameManager.Instance.potCount == 2)
                                {
                                    Debug.Log("removeMud");
                                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("cupMud1").GetComponent<SpriteRenderer>().enabled = false;
                                    iTween.MoveTo(GameObject.Find("sponch"), iTween.Hash("position", new Vector3(-3.61f, -2.71f, 0f)));
                                }
                                if (GameManager.Instance.potCount == 3)
                                {
                                    Debug.Log("removeMud");
                                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("potMud1").GetComponent<SpriteRenderer>().enabled = false;
                                    iTween.MoveTo(GameObject.Find("sponch"), iTween.Hash("position", new Vector3(-3.61f, -2.71f, 0f)));
                                }
                                if (GameManager.Instance.potCount == 4)
                                {
                                    Debug.Log("removeMud");
                                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("potCoverMud1").GetComponent<SpriteRenderer>().enabled = false;
                                    iTween.MoveTo(GameObject.Find("sponch"), iTween.Hash("position", new Vector3(-3.61f, -2.71f, 0f)));
                                }
                                if (GameManager.Instance.potCount == 5)
                                {
                                    Debug.Log("removeMud");
                                    GameObject.Find("plateMud1").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                    iTween.MoveTo(GameObject.Find("sponch"), iTween.Hash("position", new Vector3(-3.61f, -2.71f, 0f)));
                                }
                                if (GameManager.Instance.potCount == 6)
                                {
                                    Debug.Log("removeMud");
                                    GameObject.Find("glassGreenMud1").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                    iTween.MoveTo(GameObject.Find("sponch"), iTween.Hash("position", new Vector3(-3.61f, -2.71f, 0f)));
                                }
                            }
                        }
                    }
                }
            }
        }
        // Turning on the water runs a timed chain: water layer at 1 s, stream at 2 s, sink bubbles
        // and scene fade at 4 s, and the off handle at 6 s. It is queued once per press.
        if (gameObject.transform.name == "handle" && isDrag)
        {
            isDrag = false;
            // waterLayer turns off the handle's collider, so after one second a new press on the
            // tap is no longer possible.
            Invoke("waterLayer", 1f);
            Invoke("water", 2f);
            Invoke("waterBubble", 4f);
            Invoke("waterOff", 6f);
        }
        // Turning off reverses the sequence: bubbles gone at 1 s, layer and sound at 2 s, stream
        // at 3 s, where the hand moves to the cupboard. It is queued once per press.
        if (gameObject.transform.name == "handleOff" && isDrag)
        {
            isDrag = false;
            // The off sequence starts only after the press on handleOff, whose collider is enabled
            // by waterOff six seconds after the tap was turned on.
            Invoke("waterBubble1", 1);
            Invoke("waterLayer1", 2);
            Invoke("water1", 3);
        }

        // The clean glass goes onto a shelf in the zone x between -4 and -2, y between 0 and 3.
        // For example, (-3, 1.5) counts, while (-1, 1.5) does not.
        if (gameObject.transform.name == "glass1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -4f)
            {
                if (gameObject.transform.position.x < -2f)
                {
                    if (gameObject.transform.position.y > 0f)
                    {
                        if (gameObject.transform.position.y < 3f && isDrag)
                        {
                            isDrag = false;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                            // Its Animator and collider are turned off so it stops animating and
                            // cannot be picked up again. It then shrinks to 0.35 and eases to its
                            // shelf spot.
                            GameObject.Find("glass1").GetComponent<Animator>().enabled = false;
                            GameObject.Find("glass1").GetComponent<BoxCollider>().enabled = false;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.16f, 0.78f, 0f)));
                            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                            // This calls the method cup1() by name, which enables the dirty cup,
                            // not the object named cup1. Renaming the method breaks this link
                            // without a compile error.
                            Invoke("cup1", 1f);
                        }
                    }

                }
            }
        }
        // Same shelving flow for the cup. It then calls pot1() by name to enable the dirty pot.
        if (gameObject.transform.name == "cup1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4f)
            {
                if (gameObject.transform.position.x < -2f)
                {
                    if (gameObject.transform.position.y > 0f)
                    {
                        if (gameObject.transform.position.y < 3f && isDrag)
                        {
                            isDrag = false;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("cup1").GetComponent<Animator>().enabled = false;
                            GameObject.Find("cup1").GetComponent<BoxCollider>().enabled = false;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.13f, 1.47f, 0f)));
                            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                            Invoke("pot1", 1f);
                        }
                    }

                }
            }
        }
        // The pot's shelf zone is on the right (x between 1 and 3, y between -1 and 3). The
        // closeMirror door is locked as soon as the pot lands. The pot then calls potCover() to
        // enable the dirty cover.
        if (gameObject.transform.name == "pot1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > 1f)
            {
                if (gameObject.transform.position.x < 3f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 3f && isDrag)
                        {
                            isDrag = false;
                            GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("pot1").GetComponent<Animator>().enabled = false;
                            GameObject.Find("pot1").GetComponent<BoxCollider>().enabled = false;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(2.81f, -0.93f, 0f)));
                            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                            Invoke("potCover", 1f);
                        }
                    }

                }
            }
        }
        if (gameObject.transform.name == "potCover1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // The cover's zone starts at x -1, wider than the pot's, which starts at 1.
            if (gameObject.transform.position.x > -1f)
            {
                if (gameObject.transform.position.x < 3f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 3f && isDrag)
                        {
                            isDrag = false;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("potCover1").GetComponent<Animator>().enabled = false;
                            GameObject.Find("potCover1").GetComponent<BoxCollider>().enabled = false;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(2.68f, -0.81f, 0f)));
                            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                            // Calls plate() by name after one second to enable the dirty plate.
                            Invoke("plate", 1f);
                        }
                    }

                }
            }
        }
        // Same left-shelf zone as the glass. It then calls glassGreen() to enable the last dirty
        // item.
        if (gameObject.transform.name == "Plate1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4f)
            {
                if (gameObject.transform.position.x < -2f)
                {
                    if (gameObject.transform.position.y > 0f)
                    {
                        if (gameObject.transform.position.y < 3f && isDrag)
                        {
                            isDrag = false;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Plate1").GetComponent<Animator>().enabled = false;
                            GameObject.Find("Plate1").GetComponent<BoxCollider>().enabled = false;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.84f, 1.06f, 0f)));
                            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                            Invoke("glassGreen", 1f);
                        }
                    }

                }
            }
        }
        // The last shelving step. One second later next() opens the way out of the scene.
        if (gameObject.transform.name == "glassGreen1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            if (gameObject.transform.position.x > -4f)
            {
                if (gameObject.transform.position.x < -2f)
                {
                    if (gameObject.transform.position.y > 0f)
                    {
                        if (gameObject.transform.position.y < 3f && isDrag)
                        {
                            isDrag = false;
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("glassGreen1").GetComponent<Animator>().enabled = false;
                            GameObject.Find("glassGreen1").GetComponent<BoxCollider>().enabled = false;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.7f, 0.78f, 0f)));
                            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.35f, 0.35f, 0.35f)));
                            Invoke("next", 1f);
                        }
                    }

                }
            }
        }

    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // A release snaps the object back to where it was grabbed unless it reached a target; those
        // stay, and the iTween move started there carries them to the final spot.
        if (isDrag)
        {
            // Restores the position stored in OnMouseDown, so the object returns to where it was
            // grabbed, not to a fixed home.
            gameObject.transform.position = GameManager.Instance.is_old_position;
        }
    }
    /// <summary>
    /// First timed step of turning on the water. It is scheduled 1 s after the handle is pressed.
    /// </summary>
    public void waterLayer()
    {
        // used1 is set just before it is tested, so the block below always runs. The flag is
        // cleared again by waterLayer1.
        GameManager.Instance.used1 = true;
        if (GameManager.Instance.used1)
        {
            if (!GameObject.Find("water11").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("water11").GetComponent<AudioSource>().Play();
            }
            GameObject.Find("waterLayer").GetComponent<SpriteRenderer>().enabled = true;
            // Locks the tap handle so the on sequence cannot be queued again while the water runs.
            GameObject.Find("handle").GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    public void water()
    {
        GameObject.Find("water").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// At 4 s, foam in the sink replaces the scrubbing foam, and Kitchen_Main.fadeOut is called on
    /// the object found as "Kitchen_main".
    /// </summary>
    public void waterBubble()
    {
        GameObject.Find("sinkBubble").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("bubble").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Kitchen_main").GetComponent<Kitchen_Main>().fadeOut();
    }
    /// <summary>
    /// At 2 s into turning off, the water sound stops and handleOff is locked, so the off sequence
    /// runs once.
    /// </summary>
    public void waterLayer1()
    {
        GameObject.Find("water11").GetComponent<AudioSource>().Stop();
        GameObject.Find("waterLayer").GetComponent<SpriteRenderer>().enabled = false;
        GameManager.Instance.used1 = false;
        GameObject.Find("handleOff").GetComponent<BoxCollider2D>().enabled = false;
    }
    /// <summary>
    /// At 3 s into turning off, the stream is hidden and potCount picks the cupboard for the clean
    /// item. Counts 1, 2 and 6 send the hand to closeRight (rotated 180°). Counts 3 and 4 send it
    /// to closeMirror (120°). Count 5 sends it to closeLeft. Each branch enables that door's
    /// collider, and any other count moves nothing.
    /// </summary>
    public void water1()
    {
        GameObject.Find("water").GetComponent<SpriteRenderer>().enabled = false;

        if (GameManager.Instance.potCount == 1)
        {

            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.49f, 0.74f, 0f)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 180f)));
            GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = true;
        }
        if (GameManager.Instance.potCount == 2)
        {

            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.49f, 0.74f, 0f)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 180f)));
            GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = true;
        }
        if (GameManager.Instance.potCount == 3)
        {
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.9f, -1.18f, 0f)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 120f)));
            GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = true;
        }
        if (GameManager.Instance.potCount == 4)
        {
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.9f, -1.18f, 0f)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 120f)));
            GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = true;
        }
        if (GameManager.Instance.potCount == 5)
        {
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-4f, 0.81f, 0f)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 180f)));
            GameObject.Find("closeLeft").GetComponent<BoxCollider>().enabled = true;
        }
        if (GameManager.Instance.potCount == 6)
        {
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.49f, 0.74f, 0f)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 180f)));
            GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// Runs 1 s after the shampoo lands. The bottle is locked and tilted to -75°, and the hand
    /// follows. The liquid and the return of the bottle are queued from here.
    /// </summary>
    public void shampooOut()
    {
        GameObject.Find("shampo").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        iTween.RotateTo(GameObject.Find("shampo"), iTween.Hash("rotation", new Vector3(0f, 0f, -75f)));
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.19f, -0.83f, 0f)));
        Invoke("showliquid", 0.5f);
        Invoke("backShampoo", 1f);
    }
    public void showliquid()
    {
        GameObject.Find("liquid1").GetComponent<SpriteRenderer>().enabled = true;
        // The scrubbing sponge becomes draggable only here, so scrubbing cannot start before the
        // shampoo liquid shows.
        GameObject.Find("sponch1").GetComponent<BoxCollider2D>().enabled = true;
        GameManager.Instance.sponch = true;
    }
    public void backShampoo()
    {
        // Tilts the bottle upright and eases it back to its rest spot, 2 s after the drop.
        iTween.RotateTo(GameObject.Find("shampo"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
        iTween.MoveTo(GameObject.Find("shampo"), iTween.Hash("position", new Vector3(-4.25f, -0.89f, 0f)));
    }
    /// <summary>
    /// Called 6 s after the tap is turned on, making the off handle the next step.
    /// </summary>
    public void waterOff()
    {
        GameObject.Find("handleOff").GetComponent<BoxCollider2D>().enabled = true;
    }
    public void waterBubble1()
    {
        // First step of turning off, 1 s after the press on handleOff.
        GameObject.Find("sinkBubble").GetComponent<SpriteRenderer>().enabled = false;
    }
    /// <summary>
    /// Runs 1 s after the clean glass is shelved. It closes the right door over 3 s, resets the
    /// sponch flag, enables the dirty cup and sends the hand to it. pot1, potCover, plate and
    /// glassGreen below do the same for the next items, each closing the door that item used.
    /// </summary>
    public void cup1()
    {
        GameManager.Instance.sponch = false;
        GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = false;
        iTween.MoveTo(GameObject.Find("closeRight"), iTween.Hash("position", new Vector3(-2.39f, 1.55f, 0f), "time", 3f));
        GameObject.Find("cup").GetComponent<BoxCollider>().enabled = true;
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.51f, -0.45f, 0f)));
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
    }
    /// <summary>
    /// Runs 1 s after the cup is shelved, and enables the dirty pot.
    /// </summary>
    public void pot1()
    {
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.42f, -0.41f, 0f)));
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
        GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = false;
        GameManager.Instance.sponch = false;
        GameObject.Find("pot").GetComponent<BoxCollider>().enabled = true;
        iTween.MoveTo(GameObject.Find("closeRight"), iTween.Hash("position", new Vector3(-2.39f, 1.55f, 0f), "time", 3f));
       
    }
    /// <summary>
    /// Runs 1 s after the pot is shelved. It turns off the pot's collider again, closes closeMirror
    /// and enables the dirty cover.
    /// </summary>
    public void potCover()
    {
        GameObject.Find("pot1").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("potCover").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.sponch = false;
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.42f, -0.41f, 0f)));
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
        iTween.MoveTo(GameObject.Find("closeMirror"), iTween.Hash("position", new Vector3(3.09f, -1.09f, 0f),"time", 3f));
    }
    /// <summary>
    /// Runs 1 s after the cover is shelved. It closes closeMirror and enables the dirty plate.
    /// </summary>
    public void plate()
    {
        GameObject.Find("closeMirror").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Plate").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.sponch = false;
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.42f, -0.41f, 0f)));
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
        iTween.MoveTo(GameObject.Find("closeMirror"), iTween.Hash("position", new Vector3(3.09f, -1.09f, 0f), "time", 3f));
    }
    /// <summary>
    /// Runs 1 s after the plate is shelved. It closes closeLeft and enables the last dirty item,
    /// the green glass.
    /// </summary>
    public void glassGreen()
    {
        GameObject.Find("closeLeft").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("glassGreen").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.sponch = false;
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.42f, -0.41f, 0f)));
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
        iTween.MoveTo(GameObject.Find("closeLeft"), iTween.Hash("position", new Vector3(-4f, 1.55f, 0f), "time", 3f));
    }
    /// <summary>
    /// End of the chain, called 1 s after the green glass is shelved. It activates Kitchen_Main's
    /// KitchenNext object and closes the right door. The hand's draw order drops to -2, which sends
    /// it behind sprites with a higher order.
    /// </summary>
    public void next()
    {
        GameObject.Find("Kitchen_main").GetComponent<Kitchen_Main>().KitchenNext.gameObject.SetActive(true);
        GameObject.Find("closeRight").GetComponent<BoxCollider>().enabled = false;
        GameManager.Instance.sponch = false;
        GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = -2;
        iTween.MoveTo(GameObject.Find("closeRight"), iTween.Hash("position", new Vector3(-2.39f, 1.55f, 0f), "time", 3f));
    }
    /// <summary>
    /// Called 1 s after scrubbing finishes, moving the hidden scrubbing sponge to its resting spot.
    /// </summary>
    public void placingSponch()
    {
        iTween.MoveTo(GameObject.Find("sponch1"), iTween.Hash("position", new Vector3(-0.26f, -2.63f, 0f)));
    }
}
