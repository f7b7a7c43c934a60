/*
 * Drives a step-by-step feeding sequence by mouse dragging: an object with this component follows
 * the cursor, and each drag frame a branch chosen by the object's name checks whether it sits
 * inside a fixed world-space rectangle. The placement branches snap the object to a set spot once,
 * play the shared click sound and a particle burst, disable its collider, move the hint hand on,
 * and unlock the next draggable: oranges, roll, Plate1, Plate2. The spoon branches instead fade a
 * food sprite and, once it is gone, use Invoke to schedule a method that resets that spoon and
 * unlocks the next one. State shared across objects lives in GameManager.Instance: the pre-drag
 * position and the eating1 counter that orders the three orange spoons.
 */
using System;
using UnityEngine;

/// <summary>
/// A collider is needed because the OnMouse callbacks only reach objects with one, and each step
/// switches dragging on or off by toggling this collider.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class Dining_Drag : MonoBehaviour
{ //拖拽类
	/// <summary>
	/// Raised on press, on each drag frame and on release; each is null-checked before it is
	/// raised, so having no subscriber is fine.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Set on press and cleared when a placement branch fires, so its one-off effects run once per
	/// press even though OnMouseDrag repeats every frame while the object stays in the zone.
	/// </summary>
	private bool isDrag = false;
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press time, added back each frame so
	/// the object keeps its grab point. Example: object at x 1 and cursor at x 0.5 give an offset
	/// of 0.5, so moving the cursor to x 2 puts the object at x 2.5.
	/// </summary>
	private Vector3 offset;
	void OnMouseDown()
	{
		offset=gameObject.transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
		                                                                                 Input.mousePosition.y,screenPoint.z));
		Cursor.visible = false;
		if (ActionDownEvent != null) { ActionDownEvent(); }
		isDrag = true;
		// A single shared slot, which is enough because the mouse drags only one object at a time;
		// OnMouseUp reads it back.
		GameManager.Instance.is_old_position = gameObject.transform.position;
	}
	
	/// <summary>
	/// Runs every frame while the button stays held after a press on this object. It moves the
	/// object first, then tests the name branches; the names are distinct, so at most one branch
	/// matches per call.
	/// </summary>
	void OnMouseDrag()
	{
		
		var cursorPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var cursorPosWorldPoint = Camera.main.ScreenToWorldPoint(cursorPosition) + offset;
		transform.position = cursorPosWorldPoint;
		if (ActionMoveEvent != null) { ActionMoveEvent(); }
		
		// Bounds are exclusive: x between -4 and -2, y between -1.5 and -0.19. A drop at (-3,
		// -0.5) fires; one at (-3, 0) does not.
		if (transform.name == "oranges") 
		{
			if (gameObject.transform.position.x > -4f) 
			{
				if (gameObject.transform.position.x < -2f) 
				{
					if (gameObject.transform.position.y > -1.5f) 
					{
						if (gameObject.transform.position.y < -0.19f && isDrag) 
						{
							isDrag = false;
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play ();
							
							// Without its collider the object gets no more mouse events, so it
							// cannot be picked up again once placed.
							gameObject.GetComponent<BoxCollider>().enabled = false;
							
							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-3.82f,-0.61f,0)));
							// Parenting to Plate1 makes the oranges travel with that plate when
							// Plate1 is dragged later.
							gameObject.transform.parent = GameObject.Find("Plate1").transform;
							
							
							GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
							GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
							// Makes roll clickable, so it becomes the next draggable step.
							GameObject.Find("roll").GetComponent<BoxCollider>().enabled = true;
						}
					}
				}
			}
		}
		
		// Uses the same rectangle as oranges but snaps to a different spot and parents to Plate2.
		if (transform.name == "roll") 
		{
			if (gameObject.transform.position.x > -4f) 
			{
				if (gameObject.transform.position.x < -2f) 
				{
					if (gameObject.transform.position.y > -1.5f) 
					{
						if (gameObject.transform.position.y < -0.19f && isDrag) 
						{
							isDrag = false;
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play ();
							
							gameObject.GetComponent<BoxCollider>().enabled = false;
							
							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-2.43f,-0.64f,0)));
							gameObject.transform.parent = GameObject.Find("Plate2").transform;
							GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
							GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
							
							iTween.MoveTo(GameObject.Find("hand3"),iTween.Hash("position",new Vector3(0.51f,-1.36f,0),"time",1,
							                                                   "looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
							
							// Plate1 is made clickable and reparented under main here, after it
							// has received the oranges.
							GameObject.Find("Plate1").GetComponent<BoxCollider>().enabled = true;
							GameObject.Find("Plate1").transform.parent = GameObject.Find("main").transform;
						
						}
					}
				}
			}
		}
		
		// Target rectangle for the plates: x between -1.32 and 4, y between -3 and 0, exclusive.
		if (transform.name == "Plate1") 
		{
			if (gameObject.transform.position.x > -1.32f) 
			{
				if (gameObject.transform.position.x < 4f) 
				{
					if (gameObject.transform.position.y > -3f) 
					{
						if (gameObject.transform.position.y < 0f && isDrag) 
						{
							isDrag = false;
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play ();
							
							gameObject.GetComponent<BoxCollider>().enabled = false;
							
							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(0.24f,-2.12f,0)));
							
							GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
							GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
							iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("position",new Vector3(2.33f,-1.51f,0),"time",1,
							                                                   "looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
							
							GameObject.Find("Plate2").GetComponent<BoxCollider>().enabled = true;
							GameObject.Find("Plate2").transform.parent = GameObject.Find("main").transform;
							
						}
					}
				}
			}
		}
		
		// Placing Plate2 starts the spoon stage. The single oranges sprite is hidden and three
		// pieces are shown, each parented to its own spoon so it moves with that spoon.
		if (transform.name == "Plate2") 
		{
			if (gameObject.transform.position.x > -1.32f) 
			{
				if (gameObject.transform.position.x < 4f) 
				{
					if (gameObject.transform.position.y > -3f) 
					{
						if (gameObject.transform.position.y < 0f && isDrag) 
						{
							isDrag = false;
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							 GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play ();
							
							gameObject.GetComponent<BoxCollider>().enabled = false;
							
							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(2.65f,-2.1f,0)));
							
							GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
							GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = true;
							iTween.MoveTo(GameObject.Find("hand5"),iTween.Hash("position",new Vector3(0.77f,0.14f,0),"time",1,
							                                                   "looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
							
							GameObject.Find("Spoon1").GetComponent<BoxCollider>().enabled = true;
							GameObject.Find("Spoon1").transform.parent = GameObject.Find("main").transform;
							
							GameObject.Find("orange1").GetComponent<SpriteRenderer>().enabled = true;
							GameObject.Find("orange2").GetComponent<SpriteRenderer>().enabled = true;
							GameObject.Find("orange3").GetComponent<SpriteRenderer>().enabled = true;
							GameObject.Find("oranges").GetComponent<SpriteRenderer>().enabled = false;
							
							iTween.MoveTo(GameObject.Find("orange1"),iTween.Hash("position",new Vector3(-0.1f,-2.09f,0)));
							iTween.MoveTo(GameObject.Find("orange2"),iTween.Hash("position",new Vector3(0.13f,-2.1f,0)));
							iTween.MoveTo(GameObject.Find("orange3"),iTween.Hash("position",new Vector3(0.36f,-2.08f,0)));
							
							GameObject.Find("orange1").transform.parent = GameObject.Find("Spoon1").transform;
							GameObject.Find("orange2").transform.parent = GameObject.Find("Spoon11").transform;
							GameObject.Find("orange3").transform.parent = GameObject.Find("Spoon111").transform;
							
						}
					}
				}
			}
		}
		// There is no isDrag check here, so while the spoon stays inside x -0.77..0.65 and y
		// -0.23..0.89, every drag frame takes 0.08 off orange1's alpha and forces its RGB to
		// white. Starting from alpha 1, alpha is about 0.04 after 12 frames and reaches -0.04, at
		// or below 0, on the 13th.
		if (transform.name == "Spoon1")
		{ 
			
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
			
			if (gameObject.transform.position.x > -0.77f) 
			{
				if (gameObject.transform.position.x < 0.65f) 
				{
					if (gameObject.transform.position.y > -0.23f) 
					{
						if (gameObject.transform.position.y < 0.89f) 
						{
							GameObject.Find("orange1").GetComponent<SpriteRenderer>().color 
								= new Color(1,1,1,GameObject.Find("orange1").GetComponent<SpriteRenderer>().color.a -0.08f);
							if( GameObject.Find("orange1").GetComponent<SpriteRenderer>().color.a <= 0 )
							{
								GameObject.Find("click1").GetComponent<AudioSource>().Play();
								GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play ();
								GameObject.Find("Spoon1").GetComponent<BoxCollider>().enabled = false;
								// After one second spoon1Back hands the task over to Spoon11.
								Invoke("spoon1Back",1);
								
								// Setting eating1 to 1 is what lets the Spoon11 branch run.
								GameManager.Instance.eating1 = 1;
							}
				
						}
					}
				}
			}	
		}
		
		
		// Only runs after Spoon1 has finished. Unlike Spoon1, it plays the sound and particles on
		// every frame inside the zone, not only when the fade completes.
		if (GameManager.Instance.eating1 == 1 && transform.name == "Spoon11")
		{ 
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
			
			if (gameObject.transform.position.x > -0.77f) 
			{
				if (gameObject.transform.position.x < 0.65f) 
				{
					if (gameObject.transform.position.y > -0.23f) 
					{
						if (gameObject.transform.position.y < 0.89f) 
						{
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play ();
							GameObject.Find("orange2").GetComponent<SpriteRenderer>().color 
								= new Color(1,1,1,GameObject.Find("orange2").GetComponent<SpriteRenderer>().color.a -0.08f);
							if( GameObject.Find("orange2").GetComponent<SpriteRenderer>().color.a <= 0 )
							{
								GameObject.Find("Spoon11").GetComponent<BoxCollider>().enabled = false;
								Invoke("spoon2Back",1);
								GameManager.Instance.eating1 = 2;
							}
						}
					}
				}
			}	
		}
		
		// Only runs once eating1 is 2, which Spoon11 sets when orange2 has faded.
		if (GameManager.Instance.eating1 == 2 && transform.name == "Spoon111")
		{ 
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
			
			if (gameObject.transform.position.x > -0.77f) 
			{
				if (gameObject.transform.position.x < 0.65f) 
				{
					if (gameObject.transform.position.y > -0.23f) 
					{
						if (gameObject.transform.position.y < 0.89f) 
						{
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play ();
							GameObject.Find("orange3").GetComponent<SpriteRenderer>().color 
								= new Color(1,1,1,GameObject.Find("orange3").GetComponent<SpriteRenderer>().color.a -0.08f);
							if( GameObject.Find("orange3").GetComponent<SpriteRenderer>().color.a <= 0 )
							{
								GameObject.Find("Spoon111").GetComponent<BoxCollider>().enabled = false;
								Invoke("spoon3Back",1);
								GameManager.Instance.eating1 = 2;
							}
							
						}
					}
				}
			}	
		}
		
		// Second spoon stage, with its own rectangle of x 2.31..3.36 and y -0.5..1. It fades
		// roll1, and once that is gone it attaches roll2 to Spoon22 before handing over.
		if (transform.name == "Spoon2")
		{
			GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
			
			if (gameObject.transform.position.x > 2.31f) 
			{
				if (gameObject.transform.position.x < 3.36f) 
				{
					if (gameObject.transform.position.y > -0.5f) 
					{
						if (gameObject.transform.position.y < 1f) 
						{
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud5").GetComponent<ParticleSystem>().Play ();
							GameObject.Find("roll1").GetComponent<SpriteRenderer>().color 
								= new Color(1,1,1,GameObject.Find("roll1").GetComponent<SpriteRenderer>().color.a -0.08f);
							if( GameObject.Find("roll1").GetComponent<SpriteRenderer>().color.a <= 0 )
							{
								GameObject.Find("roll2").transform.parent = GameObject.Find("Spoon22").transform;
								GameObject.Find("Spoon2").GetComponent<BoxCollider>().enabled = false;
								Invoke("spoon22Back",1);
							}
						}
					}
				}
			}
		}
		
		// Fades roll2 in the same zone. When the alpha reaches zero, spoon22 is scheduled to park
		// this spoon after half a second.
		if (transform.name == "Spoon22")
		{
			GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
			
			if (gameObject.transform.position.x > 2.31f) 
			{
				if (gameObject.transform.position.x < 3.36f) 
				{
					if (gameObject.transform.position.y > -0.5f) 
					{
						if (gameObject.transform.position.y < 1f) 
						{
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud5").GetComponent<ParticleSystem>().Play ();
							GameObject.Find("roll2").GetComponent<SpriteRenderer>().color 
								= new Color(1,1,1,GameObject.Find("roll2").GetComponent<SpriteRenderer>().color.a -0.08f);
							if( GameObject.Find("roll2").GetComponent<SpriteRenderer>().color.a <= 0 )
							{
								Invoke("spoon22",0.5f);
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Every release puts the object back at the position saved in OnMouseDown and shows the cursor
	/// again.
	/// </summary>
	private void OnMouseUp()
	{ 
		Cursor.visible = true;
		if (ActionUpEvent != null) { ActionUpEvent(); }
		transform.position=GameManager.Instance.is_old_position;
	}
	
	/// <summary>
	/// Runs one second after orange1 fades. It tweens Spoon1 back, then enables Spoon11's collider
	/// and sprite while hiding Spoon1, so that only the next spoon can be used.
	/// </summary>
	public void spoon1Back()
	{
		iTween.MoveTo(GameObject.Find("Spoon1"),iTween.Hash("position",new Vector3(0.49f,-2.1f,0)));
		GameObject.Find("Spoon11").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Spoon11").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("Spoon1").GetComponent<SpriteRenderer>().enabled = false;
	}
	
	
	/// <summary>
	/// Same handover as spoon1Back, this time from Spoon11 to Spoon111.
	/// </summary>
	public void spoon2Back()
	{
		iTween.MoveTo(GameObject.Find("Spoon11"),iTween.Hash("position",new Vector3(0.49f,-2.1f,0)));
		GameObject.Find("Spoon111").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Spoon111").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("Spoon11").GetComponent<SpriteRenderer>().enabled = false;
	}
	
	/// <summary>
	/// Runs after the third orange piece. It starts the hand6 hint, swaps the whole roll sprite for
	/// roll1 and roll2, attaches roll1 to Spoon2 and makes Spoon2 clickable.
	/// </summary>
	public void spoon3Back()
	{
		iTween.MoveTo(GameObject.Find("Spoon111"),iTween.Hash("position",new Vector3(0.49f,-2.1f,0)));
		GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("hand6"),iTween.Hash("position",new Vector3(3.58f,0.33f,0),"time",1,
		                                                   "looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		GameObject.Find("roll1").transform.parent = GameObject.Find("Spoon2").transform;
		GameObject.Find("roll1").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("roll").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("roll2").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("Spoon2").GetComponent<BoxCollider>().enabled = true;
	}

	public void spoon22Back()
	{
		
		
		iTween.MoveTo(GameObject.Find("Spoon2"),iTween.Hash("position",new Vector3(0.49f,-2.1f,0)));

		GameObject.Find("Spoon22").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Spoon22").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("Spoon2").GetComponent<SpriteRenderer>().enabled = false;
		// Shows the btn1 button owned by the Dining_Main component on main, which the scene keeps
		// hidden from its Start until this point.
		GameObject.Find("main").GetComponent<Dining_Main>().btn1.gameObject.SetActive (true);
	}
	
	/// <summary>
	/// Final step: it disables Spoon22's collider so it can no longer be dragged, then tweens it to
	/// its resting spot.
	/// </summary>
	public void spoon22()
	{
		GameObject.Find("Spoon22").GetComponent<BoxCollider>().enabled = false;
		iTween.MoveTo(GameObject.Find("Spoon22"),iTween.Hash("position",new Vector3(2.94f,-2.02f,0)));
	}
	
}
