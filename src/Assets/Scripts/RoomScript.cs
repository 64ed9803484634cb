/*
 * Keeps a room's door lock flags, indexed by direction. Doors listed in neverOpenDoorArr ignore
 * open and close requests and keep whatever lock state they were given.
 */
using UnityEngine;

public class RoomScript : MonoBehaviour {

	public bool[] isDoorLocked;
	
	public int[] neverOpenDoorArr;

	public GameObject[] doorArr;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void TryOpenTheDoor(int num)
	{
		foreach(int i in neverOpenDoorArr){
			if(i == num)
				return;
		}
		isDoorLocked[num] = false;
	}
	
	public bool isTheDoorNeverOpen(int num)
	{
		foreach(int i in neverOpenDoorArr){
			if(i == num)
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// No bounds check here: num must be below the length of isDoorLocked, and GhostControl asks
	/// for indices 0 to 5.
	/// </summary>
	public bool isTheDoorLocked(int num)
	{
		return isDoorLocked[num];
	}
	
	public void TryCloseTheDoor(int num)
	{
		foreach(int i in neverOpenDoorArr){
			if(i == num)
				return;
		}
		isDoorLocked[num] = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
