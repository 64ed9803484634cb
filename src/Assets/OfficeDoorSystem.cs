/*
 * Coordinates the left and right office doors and prevents both from staying closed at the same
 * time.
 */
using UnityEngine;

public class OfficeDoorSystem : MonoBehaviour
{
	public OfficeDoor leftDoor;
	public OfficeDoor rightDoor;

	private OfficeDoor lastOpenedDoor;


	public void BatteryOut ()
	{
		leftDoor.SetBreakdown (true);
		rightDoor.SetBreakdown (true);
	}

	public void OfficeDoorClose ()
	{

		int numOfOtherDoorsClosed = 0;

		if (!leftDoor.IsOpened ()) {
			++numOfOtherDoorsClosed;
		}
		if (!rightDoor.IsOpened ()) {
			++numOfOtherDoorsClosed;
		}

		// Example: left is already closed and right now closes. The count reaches 2, so the left
		// door toggles open, and right becomes lastOpenedDoor.
		if (numOfOtherDoorsClosed == 2) {
			lastOpenedDoor.DoorToggle ();
		}

		if (!leftDoor.IsOpened ()) {
			lastOpenedDoor = leftDoor;
		} else if (!rightDoor.IsOpened ()) {
			lastOpenedDoor = rightDoor;
		}
	}

	public void SetBreakdown (bool bl)
	{
		UIManager.SetDoorBreakdown (bl);
		leftDoor.SetBreakdown (bl);
		rightDoor.SetBreakdown (bl);
	}

	// indicate that both door is broken
	public bool IsBreakdown ()
	{
		// Reads only the left door, because SetBreakdown always sets both doors together.
		return leftDoor.IsBreakdown ();
	}

	public bool IsLeftDoorClosed ()
	{
		return !leftDoor.IsOpened ();
	}

	public bool IsRightDoorClosed ()
	{
		return !rightDoor.IsOpened ();
	}

	public void OfficeDoorOpened ()
	{
	}


}
