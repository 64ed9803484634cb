/*
 * Holds a ghost's grid cell for GhostControl. setTransform moves the ghost to a camera's local
 * position, offset 10 down on Y and 15 along Z.
 */
using UnityEngine;

public class GhostScript : MonoBehaviour {

	private Transform myTF;
	public int currentPos;
	public int roomFrom;
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void setCurrentPos(int num){
		currentPos = num;
	}
	
    public int getCurrentPos(){
		return currentPos;
	}
	
	public void setTransform(Transform tf){
		myTF = tf;
		// This assignment is overwritten two lines later by the offset position.
		transform.localPosition = myTF.localPosition;
		
		Vector3 now = myTF.transform.localPosition;
		transform.localPosition = new Vector3(now.x, now.y-10, now.z+15);
	}
	
	public void setRoomFrom(int num){
		roomFrom = num;
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
