/*
 * Runs the night clock. The Start coroutine rings GameManager.ClockBell every 80 seconds, five
 * times, then calls GameManager.YouWin at 480 seconds. Meanwhile Update eases two hands toward
 * angles derived from elapsed seconds.
 */
using UnityEngine;
using System.Collections;

public class ClockScript2 : MonoBehaviour {
	private static GameObject clockFrame;
	private static GameObject clockHourPivot;
	private static GameObject clockMinutePivot;

	private static float min;

	private IEnumerator Start () {
		min = 0;
		clockFrame = GameObject.Find("OfficeUI/ClockFrame");
		clockHourPivot = GameObject.Find("OfficeUI/ClockHour");
		clockMinutePivot = GameObject.Find("OfficeUI/ClockMinute");

		yield return new WaitForSeconds(80f);
		GameManager.ClockBell();
		yield return new WaitForSeconds(80f);
		GameManager.ClockBell();
		yield return new WaitForSeconds(80f);
		GameManager.ClockBell();
		yield return new WaitForSeconds(80f);
		GameManager.ClockBell();
		yield return new WaitForSeconds(80f);
		GameManager.ClockBell();
		yield return new WaitForSeconds(80f);
		GameManager.YouWin();
	}
	
	// Update is called once per frame
	void Update () {
		min += Time.deltaTime;

		// At 4.5 degrees per second the minute hand makes a full circle in 80 s, once per bell.
		var targetRotation = Quaternion.Euler(0, 0, -min*4.5f); 
		// Slerp by 2 times deltaTime eases the hand toward its target rather than snapping.
		clockMinutePivot.transform.localRotation = Quaternion.Slerp(clockMinutePivot.transform.localRotation, targetRotation, 2f*Time.deltaTime);

		// At 0.375 degrees per second the hour hand moves 30 degrees per 80 s bell and reaches 180
		// degrees at the 480 s win.
		targetRotation = Quaternion.Euler(0, 0, -min*0.375f);
		clockHourPivot.transform.localRotation = Quaternion.Slerp(clockHourPivot.transform.localRotation, targetRotation, 2f*Time.deltaTime);
	}
}
