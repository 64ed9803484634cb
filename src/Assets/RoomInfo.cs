/*
 * Stores a room's floor and position numbers. Awake resets both to 0, overriding any values set in
 * the Inspector.
 */
using UnityEngine;

public class RoomInfo : MonoBehaviour
{
	public int floor;
	public int pos;

	void Awake () {
		floor = 0;
		pos = 0; 
	}

	public void SetFloor (int num) {
		floor = num;
	}

	public void SetPosition (int num) {
		pos = num;
	}

	public int GetFloor () {
		return floor;
	}

	public int GetPosition () {
		return pos;
	}

}
