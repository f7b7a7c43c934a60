/*
 * Lets the player drag scene items with the mouse and moves a fixed sequence of steps forward when
 * an item is dropped into its target zone. OnMouseDown records the press position and the gap
 * between pointer and item. OnMouseDrag moves the item, picks a block by the dragged object's
 * name, checks a zone, and hands control to the next item by switching colliders and animators.
 * OnMouseUp returns an item whose isDrag is still set. Delayed steps queued by name with Invoke
 * run the tweens and show the paste layers, while GameManager.Instance.dryerCount selects which
 * paste and dryer stage is active.
 */
using System;
using UnityEngine;

//드래그하는 물체에 붙이자^^
[RequireComponent(typeof(BoxCollider))]

public class potCrack_Drag : MonoBehaviour
{

    /// <summary>
    /// True from a press until a drop counts. The zone checks require it, so a drop's effects fire
    /// only once per press even while the item stays in the zone on later frames. OnMouseUp snaps
    /// the item back while it is still true.
    /// </summary>
    bool isDrag;
    /// <summary>
    /// Only its z is read, as the depth for both ScreenToWorldPoint calls. Using the same depth on
    /// press and drag keeps the offset consistent between them.
    /// </summary>
    Vector3 screenPoint;
    Vector3 offset; //화면의 어느 방향으로 움직일 것 인가.

    /// <summary>
    /// Raised with no arguments on press, on each drag frame and on release. The null check before
    /// each call means nothing happens when no handler is attached.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;


    /// <summary>
    /// Unity calls this when a press lands on this object's collider, which the RequireComponent
    /// attribute guarantees exists. Items whose BoxCollider is disabled never get here, which is
    /// how the sequence locks items that are not yet due. Example: an item at (2, 1, 0) with the
    /// pointer mapped to (1.5, 0.5, 0) gives an offset of (0.5, 0.5, 0).
    /// </summary>
    private void OnMouseDown()
    {
        //드래그 시작 시점..
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // Hides the system pointer for the whole drag; OnMouseUp shows it again.
        Cursor.visible = false;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }


        // Arms the zone checks in OnMouseDrag for this press.
        isDrag = true; //드래그중..

        // OnMouseUp reads this back to undo a drag that did not count.
        GameManager.Instance.is_old_position = gameObject.transform.position;
    }

    /// <summary>
    /// Called every frame while the button stays held after a press on this object. It first moves
    /// the item, then runs the block matching the object's name. Each piece block plays the pick
    /// sound and, once the item sits inside the drop zone with isDrag set, uses up the drop and
    /// unlocks the next item. With the offset (0.5, 0.5, 0) from the press example, a pointer
    /// mapped to (0, 0, 0) puts the item at (0.5, 0.5, 0).
    /// </summary>
    private void OnMouseDrag()
    {
        // Track mouse position.  //그 순간의 포인터 포지션.
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // Convert screen position to world position with offset changes.
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        // It will update target gameobject's current postion.
        transform.position = currentPosition;

        //드래깅 중 움직임이 있을 시.에 할 것들..
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        //좌표 비교해서 뭔가 동작을 수행.
        //drop zone에 가까우냐??
        if (gameObject.transform.name == "cup1")
        {

            // The pick sound is played on every drag frame of cup1, not only at the drop.
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            // Drop zone: x strictly between -0.22 and 1.2 and y strictly between -2 and 0; z is
            // not checked. For example (0.5, -1) counts, but (1.2, -1) does not because the bounds
            // are exclusive.
            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                // Cleared first so the next drag frame, still inside the zone, does not replay the
                // effects, and so OnMouseUp leaves the item where it was dropped.
                isDrag = false;
                // Success feedback is the click1 sound plus the Gud1 particles; the same pair
                // marks every piece drop.
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                // Disabling this item's collider stops further presses on it. Enabling cup2's
                // collider and Animator makes cup2 the next draggable piece.
                GameObject.Find("cup1").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("cup2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("cup2").GetComponent<Animator>().enabled = true;
                GameObject.Find("cup1").GetComponent<Animator>().enabled = false;
                //이동..애니메이션..
                Invoke("moveCup1", 0.2f);
            }
        }

        // Same pattern as cup1, handing over to cup3, whose drop then unlocks the paste.
        if (gameObject.transform.name == "cup2")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("cup2").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("cup2").GetComponent<Animator>().enabled = false;
                GameObject.Find("cup3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("cup3").GetComponent<Animator>().enabled = true;
                // moveCup2 runs 0.2 seconds later. Invoke finds it by its string name, so renaming
                // the method means changing this string too.
                Invoke("moveCup2", 0.2f);
            }
        }

        if (gameObject.transform.name == "cup3")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("cup3").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("cup3").GetComponent<Animator>().enabled = false;
                // cup3 is the last cup piece, so it unlocks paste1 instead of another cup.
                GameObject.Find("paste1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("paste1").GetComponent<Animator>().enabled = true;
                Invoke("moveCup3", 0.2f);
            }
        }

        // Plate stage, unlocked by okCup further down: plate1 hands over to plate2.
        if (gameObject.transform.name == "plate1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("plate1").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("plate1").GetComponent<Animator>().enabled = false;
                GameObject.Find("plate2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("plate2").GetComponent<Animator>().enabled = true;

                Invoke("moveP1", 0.2f);
            }
        }

        if (gameObject.transform.name == "plate2")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("plate2").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("plate2").GetComponent<Animator>().enabled = false;
                // plate2 completes the plate pieces and unlocks paste1 for the dryerCount 1
                // sequence.
                GameObject.Find("paste1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("paste1").GetComponent<Animator>().enabled = true;
                Invoke("moveP2", 0.2f);
            }
        }

        // Knife stage, unlocked by okPlate.
        if (gameObject.transform.name == "k1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("k1").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("k1").GetComponent<Animator>().enabled = false;
                GameObject.Find("k2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("k2").GetComponent<Animator>().enabled = true;
                // Finishing k1 opens k2; the paste waits for k2.
                Invoke("movek1", 0.2f);
            }
        }

        if (gameObject.transform.name == "k2")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("k2").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("k2").GetComponent<Animator>().enabled = false;
                // k2 is the knife's last piece, so it opens the paste.
                GameObject.Find("paste1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("paste1").GetComponent<Animator>().enabled = true;
                Invoke("movek2", 0.2f);
            }
        }

        // Top stage, unlocked by KnifeOk, with three pieces from top1 to top3.
        if (gameObject.transform.name == "top1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("top1").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("top1").GetComponent<Animator>().enabled = false;
                GameObject.Find("top2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("top2").GetComponent<Animator>().enabled = true;
                Invoke("moveT1", 0.2f);
            }
        }

        if (gameObject.transform.name == "top2")
        {

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("top2").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("top2").GetComponent<Animator>().enabled = false;
                GameObject.Find("top3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("top3").GetComponent<Animator>().enabled = true;
                Invoke("moveT2", 0.2f);
            }
        }

        if (gameObject.transform.name == "top3")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && isDrag)
            {
                isDrag = false;
                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("top3").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("top3").GetComponent<Animator>().enabled = false;
                // top3 unlocks paste1 for the dryerCount 3 sequence.
                GameObject.Find("paste1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("paste1").GetComponent<Animator>().enabled = true;
                Invoke("moveT3", 0.2f);
            }
        }




        // dryerCount picks the paste sequence: 0 cup, 1 plate, 2 knife, 3 top. The else-if chain
        // lets at most one branch run per frame. At 4 or more no branch matches, and dragging
        // paste1 only moves it.
        if (GameManager.Instance.dryerCount == 0 && gameObject.transform.name == "paste1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            // The paste's zone is higher than the pieces' zone: the same x range, but y strictly
            // between -1 and 2. For example (0.5, 1.5) counts here but not for a piece.
            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -1f && gameObject.transform.position.y < 2 && isDrag)
            {
                isDrag = false;


                // Turning off paste1's collider blocks another press until a later piece turns it
                // back on, so the timed sequence below cannot be started twice.
                GameObject.Find("paste1").GetComponent<Animator>().enabled = false;
                GameObject.Find("paste1").GetComponent<BoxCollider>().enabled = false;
                // Timed from the drop: at 0.5 s the cover hides and the paste moves, at 2 s the
                // first cup layer shows, at 3 s the paste shifts, at 4 s the second layer shows,
                // and at 5 s the paste and dryer are tweened into place. The dryer's cup stage
                // needs the layer shown at 4 s.
                Invoke("pasteMove", 0.5f);
                Invoke("pasteCupOut", 2f);
                Invoke("pasteMove1", 3f);
                Invoke("pasteCupOut1", 4f);
                Invoke("pasteMoveBack", 5f);
            }
        }
        else if (GameManager.Instance.dryerCount == 1 && gameObject.transform.name == "paste1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -1f && gameObject.transform.position.y < 2 && isDrag)
            {
                isDrag = false;


                GameObject.Find("paste1").GetComponent<Animator>().enabled = false;
                GameObject.Find("paste1").GetComponent<BoxCollider>().enabled = false;
                // Shorter sequence: one move at 0.5 s, both plate layers shown at 2 s, and the
                // return at 3 s.
                Invoke("pasteMove2", 0.5f);
                Invoke("pastePlateOut", 2f);
                Invoke("pasteMoveBack", 3f);
            }
        }
        else if (GameManager.Instance.dryerCount == 2 && gameObject.transform.name == "paste1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -1f && gameObject.transform.position.y < 2 && isDrag)
            {
                isDrag = false;

                GameObject.Find("paste1").GetComponent<Animator>().enabled = false;
                GameObject.Find("paste1").GetComponent<BoxCollider>().enabled = false;
                // Knife sequence: move at 0.5 s, both knife layers at 2 s, and the return at 3 s.
                Invoke("pasteMove3", 0.5f);
                Invoke("pasteKOut", 2f);
                Invoke("pasteMoveBack", 3f);
            }
        }
        else if (GameManager.Instance.dryerCount == 3 && gameObject.transform.name == "paste1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();

            if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -1f && gameObject.transform.position.y < 2 && isDrag)
            {
                isDrag = false;

                GameObject.Find("paste1").GetComponent<Animator>().enabled = false;
                GameObject.Find("paste1").GetComponent<BoxCollider>().enabled = false;
                // Mirrors the cup sequence with two moves and two layers: tOut2 at 2 s and tOut1
                // at 4 s, with the return at 5 s. The dryer's top stage waits for tOut2, so it can
                // begin after 2 s.
                Invoke("pasteMove4", 0.5f);
                Invoke("pasteTopOut", 2f);
                Invoke("pasteMove41", 3f);
                Invoke("pasteTopOut1", 4f);
                Invoke("pasteMoveBack", 5f);
            }
        }


        // These are separate ifs, not else-if, in ascending dryerCount order. A stage dries only
        // while its last paste layer is shown, so when one stage sets dryerCount to the next value,
        // the next stage waits for its own paste, even with the dryer still held in the zone.
        if (gameObject.transform.name == "dryer")
        {
            // For the dryer, the sounds play on every drag frame, in or out of the zone, and the
            // drying stages below do not test or clear isDrag.
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // Starting dryer1 only when it is silent lets its clip run to the end instead of
            // restarting each frame.
            if (!GameObject.Find("dryer1").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("dryer1").GetComponent<AudioSource>().Play();
            }
            // Cup stage.
            if (GameManager.Instance.dryerCount == 0)
            {
                // Dries only while the dryer is inside the pieces' zone and the layer shown by
                // pasteCupOut1 is still visible.
                if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && GameObject.Find("pasteLayerCup").GetComponent<SpriteRenderer>().enabled)
                {
                    // Each drag frame in the zone lowers alpha by 0.008 and resets RGB to white.
                    // Starting from alpha 1, that takes about 125 frames to reach 0, and both
                    // layers fade on the same frames.
                    GameObject.Find("pasteLayerCup1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("pasteLayerCup1").GetComponent<SpriteRenderer>().color.a - 0.008f);

                    // At alpha 0 or below the renderer is turned off. Its alpha keeps falling on
                    // later frames, but it stays hidden.
                    if (GameObject.Find("pasteLayerCup1").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        GameObject.Find("pasteLayerCup1").GetComponent<SpriteRenderer>().enabled = false;
                    }

                    GameObject.Find("pasteLayerCup").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("pasteLayerCup").GetComponent<SpriteRenderer>().color.a - 0.008f);

                    // The stage ends when the layer tested in the condition above is gone, which
                    // also makes that condition false on later frames.
                    if (GameObject.Find("pasteLayerCup").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("pasteLayerCup").GetComponent<SpriteRenderer>().enabled = false;
                        // The dryer is parked at x -9.5; pasteMoveBack tweens it back at the end
                        // of the next paste sequence.
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-9.5f, -0.1f, 0f)));
                        GameObject.Find("cup1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("cup2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("cup3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
                        // okCup is shown and made pressable; dragging it then opens the plate
                        // stage.
                        GameObject.Find("okCup").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("okCup").GetComponent<BoxCollider>().enabled = true;
                        // Advances to the plate stage, which dries once its paste is shown.
                        GameManager.Instance.dryerCount = 1;

                    }
                }
            }

            // Plate stage. It requires plateLayerOut1, which pastePlateOut shows together with
            // plateLayerOut.
            if (GameManager.Instance.dryerCount == 1)
            {
                if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && GameObject.Find("plateLayerOut1").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("plateLayerOut").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("plateLayerOut").GetComponent<SpriteRenderer>().color.a - 0.008f);

                    if (GameObject.Find("plateLayerOut").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        GameObject.Find("plateLayerOut").GetComponent<SpriteRenderer>().enabled = false;
                    }

                    GameObject.Find("plateLayerOut1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("plateLayerOut1").GetComponent<SpriteRenderer>().color.a - 0.008f);

                    if (GameObject.Find("plateLayerOut1").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("plateLayerOut1").GetComponent<SpriteRenderer>().enabled = false;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-9.5f, -0.1f, 0f)));
                        GameObject.Find("plate1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("plate2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("okPlate").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("okPlate").GetComponent<BoxCollider>().enabled = true;
                        // Moves on to the knife stage.
                        GameManager.Instance.dryerCount = 2;
                    }
                }
            }

            // Knife stage, keyed to kout2 from pasteKOut.
            if (GameManager.Instance.dryerCount == 2)
            {
                if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && GameObject.Find("kout2").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("kout1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("kout1").GetComponent<SpriteRenderer>().color.a - 0.008f);

                    if (GameObject.Find("kout1").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        GameObject.Find("kout1").GetComponent<SpriteRenderer>().enabled = false;
                    }

                    GameObject.Find("kout2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("kout2").GetComponent<SpriteRenderer>().color.a - 0.008f);

                    if (GameObject.Find("kout2").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("kout2").GetComponent<SpriteRenderer>().enabled = false;
                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-9.5f, -0.1f, 0f)));
                        GameObject.Find("k1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("k2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("KnifeOk").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("KnifeOk").GetComponent<BoxCollider>().enabled = true;
                        // Moves on to the top stage.
                        GameManager.Instance.dryerCount = 3;
                    }
                }
            }

            // Top stage, keyed to tOut2 from pasteTopOut.
            if (GameManager.Instance.dryerCount == 3)
            {
                if (gameObject.transform.position.x > -0.22f && gameObject.transform.position.x < 1.2f && gameObject.transform.position.y > -2f && gameObject.transform.position.y < 0 && GameObject.Find("tOut2").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("tOut1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("tOut1").GetComponent<SpriteRenderer>().color.a - 0.008f);

                    if (GameObject.Find("tOut1").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        GameObject.Find("tOut1").GetComponent<SpriteRenderer>().enabled = false;
                    }

                    GameObject.Find("tOut2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("tOut2").GetComponent<SpriteRenderer>().color.a - 0.008f);

                    if (GameObject.Find("tOut2").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        GameObject.Find("tOut2").GetComponent<SpriteRenderer>().enabled = false;

                        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(-9.5f, -0.1f, 0f)));
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("top1").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("top2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("top3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("okTop").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("okTop").GetComponent<BoxCollider>().enabled = true;
                        // dryerCount goes past the top stage, so no stage block matches any more.
                        GameManager.Instance.dryerCount = 4;
                    }

                }
            }
        }

        // The ok items have no zone check. Each block runs on the first drag frame after the
        // press, plays the success effects, tweens the item to a fixed slot and opens the next
        // stage.
        if (gameObject.transform.name == "okCup")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            // okCup goes to (-2.1, -1.6). okPlate and KnifeOk share (-2.1, -1.3), and okTop uses
            // (-1.41, -1.1).
            iTween.MoveTo(GameObject.Find("okCup"), iTween.Hash("position", new Vector3(-2.1f, -1.6f, 0)));
            GameObject.Find("okCup").GetComponent<BoxCollider>().enabled = false;
            // Cleared so OnMouseUp leaves okCup to its tween instead of returning it to its press
            // position.
            isDrag = false;
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            // Unlocks plate1, the first plate piece.
            GameObject.Find("plate1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("plate1").GetComponent<Animator>().enabled = true;
        }

        if (gameObject.transform.name == "okPlate")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("okPlate"), iTween.Hash("position", new Vector3(-2.1f, -1.3f, 0)));
            GameObject.Find("okPlate").GetComponent<BoxCollider>().enabled = false;
            isDrag = false;
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            // Unlocks k1, the first knife piece.
            GameObject.Find("k1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("k1").GetComponent<Animator>().enabled = true;
        }
        if (gameObject.transform.name == "KnifeOk")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("KnifeOk"), iTween.Hash("position", new Vector3(-2.1f, -1.3f, 0)));
            GameObject.Find("KnifeOk").GetComponent<BoxCollider>().enabled = false;
            isDrag = false;
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            // Unlocks top1, the first top piece.
            GameObject.Find("top1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("top1").GetComponent<Animator>().enabled = true;
        }

        if (gameObject.transform.name == "okTop")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("okTop"), iTween.Hash("position", new Vector3(-1.41f, -1.1f, 0)));
            GameObject.Find("okTop").GetComponent<BoxCollider>().enabled = false;
            isDrag = false;
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            // Final step of the sequence: activates the btn12 object held by the crack_main
            // component on the object named main.
            GameObject.Find("main").GetComponent<crack_main>().btn12.gameObject.SetActive(true);
        }
    }

    //드래그 끝난 시점..
    private void OnMouseUp()
    {
        // Restores the pointer hidden in OnMouseDown.
        Cursor.visible = true;

        //이벤트..    
        if (ActionUpEvent != null)
        {
            // Handlers run before the snap back below, so they still see the item at its release
            // position.
            ActionUpEvent();
        }

        // An item whose press made no valid drop snaps back to where its press began. Drops that
        // count stay and are moved to their final place by the tweens queued with Invoke.
        // is_old_position lives on the shared GameManager and is overwritten by each press, so only
        // one drag at a time is supported.
        if (isDrag)
        {
            gameObject.transform.position = GameManager.Instance.is_old_position;
        }
    }//..end drag..

    /// <summary>
    /// The move methods are Invoke targets named by string in OnMouseDrag. Each one tweens its
    /// piece to scale 1 and to a fixed spot, away from the point where it was dropped.
    /// </summary>
    public void moveCup1()
    {
        iTween.MoveTo(GameObject.Find("cup1"), iTween.Hash("position", new Vector3(0.8f, -1.3f, 0f)));
        iTween.ScaleTo(GameObject.Find("cup1"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
    }
    public void moveCup2()
    {
        iTween.ScaleTo(GameObject.Find("cup2"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("cup2"), iTween.Hash("position", new Vector3(0.4f, -1.26f, 0f)));
    }

    public void moveCup3()
    {
        iTween.ScaleTo(GameObject.Find("cup3"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("cup3"), iTween.Hash("position", new Vector3(1.2f, -1.1f, 0f)));
    }
    public void moveP1()
    {
        iTween.ScaleTo(GameObject.Find("plate1"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("plate1"), iTween.Hash("position", new Vector3(0.3f, -1.1f, 0f)));
    }
    public void moveP2()
    {
        iTween.ScaleTo(GameObject.Find("plate2"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("plate2"), iTween.Hash("position", new Vector3(0.64f, -1.14f, 0f)));
    }

    public void movek1()
    {
        iTween.ScaleTo(GameObject.Find("k1"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("k1"), iTween.Hash("position", new Vector3(0.16f, -1.74f, 0f)));
    }
    public void movek2()
    {
        iTween.ScaleTo(GameObject.Find("k2"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("k2"), iTween.Hash("position", new Vector3(0.15f, -0.93f, 0f)));
    }
    public void moveT1()
    {
        iTween.ScaleTo(GameObject.Find("top1"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("top1"), iTween.Hash("position", new Vector3(0.46f, -1.63f, 0f)));
    }
    public void moveT2()
    {
        iTween.ScaleTo(GameObject.Find("top2"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("top2"), iTween.Hash("position", new Vector3(0.53f, -1.49f, 0f)));
    }

    public void moveT3()
    {
        iTween.ScaleTo(GameObject.Find("top3"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        iTween.MoveTo(GameObject.Find("top3"), iTween.Hash("position", new Vector3(-0.068f, -1.59f, 0f)));
    }

    /// <summary>
    /// pasteMove, pasteMove2, pasteMove3 and pasteMove4 open a paste sequence: each hides
    /// pasteCover and moves paste1 to a spot for its stage.
    /// </summary>
    public void pasteMove()
    {
        GameObject.Find("pasteCover").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("paste1"), iTween.Hash("position", new Vector3(1.5f, -0.7f, 0)));
    }

    public void pasteMove1()
    {
        iTween.MoveTo(GameObject.Find("paste1"), iTween.Hash("position", new Vector3(2.2f, -0.7f, 0)));
    }

    /// <summary>
    /// The Out methods show paste layers. The dryer stages in OnMouseDrag test these renderers'
    /// enabled flags to know there is paste to dry.
    /// </summary>
    public void pasteCupOut()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("pasteLayerCup1").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void pasteCupOut1()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("pasteLayerCup").GetComponent<SpriteRenderer>().enabled = true;
    }



    /// <summary>
    /// Last call of every paste sequence. It shows pasteCover again, parks paste1 at (3.8, 0.5),
    /// and brings the dryer back from x -9.5 so it can be dragged for the stage dryerCount now
    /// selects.
    /// </summary>
    public void pasteMoveBack()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("pasteCover").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("paste1"), iTween.Hash("position", new Vector3(3.8f, 0.5f, 0)));
        iTween.MoveTo(GameObject.Find("dryer"), iTween.Hash("position", new Vector3(1.5f, -0.10f, 0)));

    }

    /// <summary>
    /// Opens the plate sequence at 0.5 s.
    /// </summary>
    public void pasteMove2()
    {
        GameObject.Find("pasteCover").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("paste1"), iTween.Hash("position", new Vector3(1.4f, -0.5f, 0)));
    }

    /// <summary>
    /// Both plate layers appear together at 2 s. The plate dryer stage fades both and ends on
    /// plateLayerOut1.
    /// </summary>
    public void pastePlateOut()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("plateLayerOut").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("plateLayerOut1").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Opens the knife sequence at 0.5 s.
    /// </summary>
    public void pasteMove3()
    {
        GameObject.Find("pasteCover").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("paste1"), iTween.Hash("position", new Vector3(1.06f, -1.02f, 0)));
    }
    /// <summary>
    /// Both knife layers appear at 2 s. The knife dryer stage fades both and ends on kout2.
    /// </summary>
    public void pasteKOut()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("kout1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("kout2").GetComponent<SpriteRenderer>().enabled = true;

    }

    /// <summary>
    /// Opens the top sequence at 0.5 s.
    /// </summary>
    public void pasteMove4()
    {
        GameObject.Find("pasteCover").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("paste1"), iTween.Hash("position", new Vector3(1.64f, -1.23f, 0)));
    }
    /// <summary>
    /// Second move of the top sequence, at 3 s.
    /// </summary>
    public void pasteMove41()
    {
        GameObject.Find("pasteCover").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("paste1"), iTween.Hash("position", new Vector3(1.23f, -1.17f, 0)));
    }
    /// <summary>
    /// Shows tOut2 at 2 s, the layer the top dryer stage tests before it dries.
    /// </summary>
    public void pasteTopOut()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("tOut2").GetComponent<SpriteRenderer>().enabled = true;

    }
    /// <summary>
    /// Shows tOut1 at 4 s. The top dryer stage fades it together with tOut2 but ends on tOut2
    /// alone.
    /// </summary>
    public void pasteTopOut1()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("tOut1").GetComponent<SpriteRenderer>().enabled = true;
    }
}
