/*
 * Animates a door button. The moving part sits 0.2 units lower while the linked door reports
 * closed and returns to its start height when open, easing at a frame-rate-scaled rate.
 */
using UnityEngine;

public class DoorButton : MonoBehaviour {
	public OfficeDoor door;
	public GameObject movePart;

	private Vector3 downPos;
	private Vector3 upPos;

	void Start () {
		upPos = movePart.transform.localPosition;
		downPos = movePart.transform.localPosition;
		downPos.y -= 0.2f;
	}
	
	public void DoorToggle() {
		AudioScript.FireAlarmPress();
		door.SendMessage("DoorToggle");
	}

	void Update () {
		if(!door.IsOpened()) {
			movePart.transform.localPosition = Vector3.Lerp(movePart.transform.localPosition, downPos, Time.deltaTime*10);
		}
		else {
			movePart.transform.localPosition = Vector3.Lerp(movePart.transform.localPosition, upPos, Time.deltaTime*10);
		}
	}
}
