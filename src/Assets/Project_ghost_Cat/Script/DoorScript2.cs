/*
 * A sliding door that starts closed, opens itself 0.1 s after Start, and on each toggle reports
 * its from and to pair to GameManager. Update eases it a fixed 3% per frame toward the matching
 * position.
 */
using UnityEngine;
using System.Collections;

public class DoorScript2 : MonoBehaviour {
	private bool isOpen;
	private float doorOpenAngle;
	private float doorCloseAngle;
	private Vector3 closePos;
	private Vector3 openPos;

	public bool isUpSide; //isUpSide : true, isDownSide : false
	public int from;
	public int to;
	
	private IEnumerator Start() {
		isOpen = false;
		
		doorOpenAngle = 90f;
		doorCloseAngle = 0;
		closePos = this.transform.localPosition;
		openPos = closePos;
		if(!isUpSide) {
			// Down-side doors slide along y and up-side doors along x; with a y scale of 5,
			// openPos.y is closePos.y plus 1.5.
			openPos.y = closePos.y + transform.localScale.y - 3.5f;
		} else {
			openPos.x = closePos.x + transform.localScale.x - 1.5f;
		}

		yield return new WaitForSeconds(0.1f);
		// This opening skips GameManager.DoorOpen; only DoorToggle reports changes.
		isOpen = true;
	}

	public void DoorToggle() {
		isOpen = !isOpen;

		if(isOpen)
			GameManager.DoorOpen(from,to);
		else
			GameManager.DoorClose(from,to);
	}

	public int GetFrom() { return from; }
	public int GetTo() { return to; }

	public bool IsOpened() {
		return isOpen;
	}

	void Update () {
		if(isOpen) {
			transform.localPosition = Vector3.Lerp(transform.localPosition, openPos, 0.03f);
		} else {
			transform.localPosition = Vector3.Lerp(transform.localPosition, closePos, 0.03f);
		}
	}
}
