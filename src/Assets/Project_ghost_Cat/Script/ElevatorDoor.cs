/*
 * One elevator door leaf. It keeps its start spot as closed, and Update eases it 1.5% per frame
 * toward a point 1.1 units along z when opened: negative for the left leaf, positive for the
 * right.
 */
using UnityEngine;

public class ElevatorDoor : MonoBehaviour {
	public bool isLeft;
	private bool isOpen;
	private Vector3 openPos;
	private Vector3 closePos;

	void Awake() {
		isOpen = false;
		closePos = transform.localPosition;
	}

	public void SetOpened(bool bl) {
		isOpen = bl;
	}

	void Start () {
		openPos = closePos;
		openPos.z = closePos.z + 1.1f;

		if(isLeft) {
			openPos.z = closePos.z - 1.1f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(isOpen)
			transform.localPosition = Vector3.Lerp(transform.localPosition, openPos, 0.015f);
		else
			transform.localPosition = Vector3.Lerp(transform.localPosition, closePos, 0.015f);
	}
}
