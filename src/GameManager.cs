using UnityEngine;

/// <summary>
/// The game's state shared by every scene: one instance for the whole run. The Kitchen, DryScene and
/// CrackScene controllers set their counter back to 0 in Start, so the game can be played again from
/// the title; eating1 needs no reset, as Spoon1's bite sets it before anything reads it.
/// </summary>
public class GameManager {
	public static readonly GameManager Instance = new GameManager ();

	// Where the object being dragged was pressed; OnMouseUp puts it back there.
	public Vector3 is_old_position;
	// Kitchen: dishes put in the sink (1 glass … 6 glassGreen).
	public int potCount;
	// DryScene: the item on the drying spot (1 glass … 8 panCover).
	public int dPotCount;
	// CrackScene: the stage (0 cup, 1 plate, 2 knife, 3 top).
	public int dryerCount;
	// DiningScene: bites of orange taken with Spoon1 and Spoon11.
	public int eating1;
	// Kitchen: set while the soap is poured, cleared when a door closes.
	public bool sponch;
	// Kitchen: the water is running.
	public bool used1;
	// KitchenCrack: the crack before is gone, so crack 2 … 7 may fade.
	public bool used2;
	public bool used3;
	public bool used4;
	public bool used5;
	public bool used6;
	public bool used7;
}
