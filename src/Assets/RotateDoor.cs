/*
 * Swings a door toward its open or closed rotation. Update eases it each frame at a rate of
 * deltaTime × 4.
 */
using UnityEngine;

public class RotateDoor : MonoBehaviour {

	public bool isOpened;
	private Quaternion openDir, closeDir;

	// Use this for initialization
	void Start () {
		isOpened = false;
		closeDir = transform.localRotation;
		openDir = closeDir;
		// Edits the quaternion's y component directly. Quaternion.Lerp normalizes its result, so
		// the blended rotation stays valid.
		openDir.y -= 0.9f;
	}

	public void SetOpened (bool bl) {
		isOpened = bl;
	}

	// Update is called once per frame
	void Update () {
		if (isOpened) {
			transform.localRotation = Quaternion.Lerp(transform.localRotation, openDir, Time.deltaTime * 4);
		} else {
			transform.localRotation = Quaternion.Lerp(transform.localRotation, closeDir, Time.deltaTime * 4);	
		}
	}
}
