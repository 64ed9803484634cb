/*
 * Locks and hides the cursor. On each left click, it sends pressTheButton to the object hit by a
 * ray from the screen centre if that object is tagged LightButton or DoorButton.
 */
using UnityEngine;

public class Raycast : MonoBehaviour {
	
	private int myX;
	private int myY;
	
	private RaycastHit hit;

	// Use this for initialization
	void Start () {
		Cursor.lockState = CursorLockMode.Locked;
		Cursor.visible = false;
		myX = Screen.width / 2;
		myY = Screen.height / 2;
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(myX, myY, 0));
		   
		// The ray is cast every frame before the click test, but only a click on that same frame
		// acts on the hit.
		if(Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0)){
			if(hit.transform.gameObject.tag == "LightButton"){
				hit.transform.gameObject.SendMessage("pressTheButton");
			}
			else if(hit.transform.gameObject.tag == "DoorButton"){
				hit.transform.gameObject.SendMessage("pressTheButton");
			}
		}
	}
}
