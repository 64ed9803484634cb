using UnityEngine;

public class DoorButtonScript : MonoBehaviour {
	
	public GameObject door;
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Called by Raycast through SendMessage; forwards the press to the linked door.
	/// </summary>
	public void pressTheButton(){
		door.SendMessage("ChangeDoorState");
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
