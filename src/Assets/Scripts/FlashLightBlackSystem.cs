/*
 * Finds three dark overlays by name at Awake and turns them all on together; GameObject.Find skips
 * inactive objects, so they must start active.
 */
using UnityEngine;

public class FlashLightBlackSystem : MonoBehaviour {

	private static GameObject elevatorBlack;
	private static GameObject officeLeftBlack;
	private static GameObject officeRightBlack;

	void Awake () {
		elevatorBlack = GameObject.Find("Elevator_black");
		officeLeftBlack = GameObject.Find("Office_left_black");
		officeRightBlack = GameObject.Find("Office_right_black");
	}

	public static void AllBlackShow() {
		elevatorBlack.SetActive(true);
		officeLeftBlack.SetActive(true);
		officeRightBlack.SetActive(true);
	}

}
