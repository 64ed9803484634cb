/*
 * Slides one office door between closed and open positions. DoorToggle is reached through
 * SendMessage and OfficeDoorSystem. Update eases the door toward its target position each frame. A
 * broken door ignores toggles and is forced open.
 */
using UnityEngine;

public class OfficeDoor : MonoBehaviour
{
	#region private & protected
	private bool isOpen;

	private Vector3 openPos, closePos;

	private bool isBreakdown; // if true, door toggle don't work
	#endregion

	#region public Access
	// init member variables / start functions
	void Start ()
	{
		isBreakdown = false;
		closePos = transform.localPosition;
		openPos = closePos;
		// The open position drops by the door's height, minus 3.5. For example, y 5 and scale y 10
		// give an open y of -1.5.
		openPos.y = closePos.y - transform.localScale.y + 3.5f;


		isOpen = true;
	}

	public void DoorToggle ()
	{
		// Toggling needs a working door and battery above 1; otherwise only the breakdown sound
		// plays.
		if (!isBreakdown && BatteryScript2.GetBatteryPer () > 1) {
			isOpen = !isOpen;
			if (isOpen) {
				AudioScript.DoorOpen ();
				GameManager.OfficeDoorOpen ();
				UIManager.IncreaseBatteryWasteOneStep ();
			} else {
				AudioScript.DoorClose ();
				GameManager.OfficeDoorClose ();
				UIManager.IncreaseBatteryWasteOneStep ();
			}
		} else {
			AudioScript.Breakdown ();
		}
	}

	// if breakdown is set to true,
	// open the door immediately
	public void SetBreakdown (bool bl)
	{
		isBreakdown = bl;
		if (isBreakdown && !isOpen) {
			AudioScript.DoorOpen ();
			isOpen = true;
			GameManager.OfficeDoorOpen ();
		}
	}

	public bool IsBreakdown ()
	{
		return isBreakdown;
	}

	public bool IsOpened ()
	{
		return isOpen;
	}

	#endregion

	// Update is called once per frame
	void Update ()
	{
		if (isOpen) {
			// Each frame covers deltaTime × 10 of the remaining distance, about 17% at 60 fps.
			transform.localPosition = Vector3.Lerp (transform.localPosition, openPos, Time.deltaTime * 10);
		} else {
			transform.localPosition = Vector3.Lerp (transform.localPosition, closePos, Time.deltaTime * 10);
		}
	}
}
