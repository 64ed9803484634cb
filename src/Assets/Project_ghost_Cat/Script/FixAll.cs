/*
 * Runs a timed repair. DoFixAll spends five battery points and starts fixing; a once-per-second
 * coroutine then plays a press sound each tick. After 13 ticks it restores the alarm, infrared
 * display, flashlight and office doors.
 */
using UnityEngine;
using System.Collections;

public class FixAll : MonoBehaviour {
	int fixCount;
	private bool isFixing;

	void Awake() {
		fixCount = 0;
		isFixing = false;
	}

	public void DoFixAll() {
		// Ignores presses during a fix or below 5% battery.
		if(isFixing || BatteryScript2.GetBatteryPer() < 5) return;
		isFixing = true;
		AudioScript.FixStart();
		BatteryScript2.FixAll();
	}

	private IEnumerator Start() {
		while(true){
			// every 1 second, fix one time(1sec * 13 = 13 second)
			yield return new WaitForSeconds(1);
			if(isFixing) {
				AudioScript.FireAlarmPress();
				fixCount++;
				// The first tick can arrive under a second after DoFixAll, so the repair lands 12
				// to 13 s later.
				if(fixCount == 13) {
					fixCount = 0;
					EnvMeshScript.SetAlarmFix();
					UIManager.SetInfraredRayBreakdown(false);
					PlayerInfo2.SetFlashLightBreakdown(false);
					EnvMeshScript.SetOfficeDoorFix();
					isFixing = false;
					AudioScript.FixDone();
					UIManager.MonitorFixAll();
				}
			}
		}
	}
}
