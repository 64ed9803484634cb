/*
 * Toggles a door turned about Y from a fixed -90 degree base, so the default open angle of 90
 * targets -180 and a closed angle of 0 targets -90. Closing locks myDirection[i] in each of the
 * two rooms and raises the battery drain; opening reverses both. Zero battery blocks toggles, and
 * BatteryOut forces a closed door open, undoing the drain increase that closing it added.
 */
using UnityEngine;

public class DoorWestScript : MonoBehaviour {

    public bool isOpen = true;
	
	public GameObject[] room;
	public int[] myDirection;
	
	public float doorOpenAngle = 90.0f;
	public float doorCloseAngle;
	
	public float smooth = 2.0f;
	
	public AudioSource doorOpenSound;
	public AudioSource doorCloseSound;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void closeTheDoor(){
		BatteryScript.IncreaseWasteSpeed();
		doorCloseSound.Play();
		for(int i=0; i<2; i++){
			RoomScript roomScript = room[i].GetComponent<RoomScript>();
			roomScript.TryCloseTheDoor(myDirection[i]);
		}
	}
	
	void openTheDoor(){
		BatteryScript.DecreaseWasteSpeed();
		doorOpenSound.Play();
		for(int i=0; i<2; i++){
			RoomScript roomScript = room[i].GetComponent<RoomScript>();
			roomScript.TryOpenTheDoor(myDirection[i]);
		}
	}
	
	public void BatteryOut(){
		if(isOpen == false){
			isOpen = true;
			openTheDoor();
		}
	}
	
	public void ChangeDoorState(){
		if(BatteryScript.batteryPer == 0){
			return;
		}
		
		isOpen = !isOpen;
		if(isOpen){
			openTheDoor();
		}
		else{
			closeTheDoor();
		}
	}
	
	// Update is called once per frame
	void Update () {
	    if(isOpen == true){
            transform.localRotation = Quaternion.Slerp(
									   transform.localRotation, 
									   Quaternion.Euler(0, -90-doorOpenAngle, 0),
									   smooth*Time.deltaTime);
	    }
		else{
			transform.localRotation = Quaternion.Slerp(
									   transform.localRotation, 
									   Quaternion.Euler(0, -90-doorCloseAngle, 0),
									   smooth*Time.deltaTime);
		}
	}
}
