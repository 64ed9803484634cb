/*
 * Tracks the office battery as a percentage from 100 down to 0. It drops one point each time a
 * countdown of timeInterval seconds, scaled by wasteSpeed, runs out, and redraws the bar and label
 * on each drop. All state is static, so other scripts change the drain through the static methods
 * once Awake has run. Reaching zero latches isBatteryOut and reports to GameManager.
 */
using UnityEngine;

public class BatteryScript2 : MonoBehaviour {
	private static GameObject batteryFrame;
	private static GameObject batteryRect;
	private static TextMesh text;

	private static int batteryPer;
	/// <summary>
	/// Counts down from timeInterval: at wasteSpeed 1 a point lasts 15 s, so a full battery lasts
	/// 1500 s; at wasteSpeed 3 a point lasts 5 s.
	/// </summary>
	private static float myTimer;
	private static float timeInterval;
	private static float wasteSpeed;

	private static bool isBatteryOut;

	void Awake () {
		batteryFrame = GameObject.Find("OfficeUI/BatteryFrame");
		batteryRect = GameObject.Find("OfficeUI/BatteryRect");
		text = GameObject.Find("OfficeUI/BatteryNumber").GetComponent<TextMesh>();
		isBatteryOut = false;
		wasteSpeed = 1f;
		
		batteryPer = 100;
		timeInterval = 15f;
		myTimer = timeInterval;
	}

	public static void IncreaseBatteryWasteOneStep() {
		// Zeroing the timer makes the next Update drop one point and restart the 15 s countdown.
		myTimer = 0f;
	}
	
	public static void BatteryWasteZero() {
		wasteSpeed = 1f;
	}

	public static void IncreaseWasteSpeed() {
		wasteSpeed++;
	}

	public static void DecreaseWasteSpeed() {
		wasteSpeed--;
	}

	public static void FixAll(){
		// Each pass removes one point, so a fix costs five percent; DoFixAll checks for at least 5
		// first.
		for(int i=0; i<5; i++) {
			UpdateBattery();
		}
	}

	private static void BatteryOut() {
		GameManager.BatteryOut();
	}

	public static int GetBatteryPer() {
		return batteryPer;
	}

	private static void UpdateBattery() {
		batteryPer--;
		float per = batteryPer*0.01f;
		// Only the x scale follows the charge: at 40% it is 0.4 of the full width.
		batteryRect.transform.localScale = new Vector3(1.063921f*per, 0.4112427f, 0.1751475f);
		batteryRect.transform.localPosition = new Vector3(
			batteryRect.transform.localPosition.x,
			batteryRect.transform.localPosition.y,
			batteryRect.transform.localPosition.z-0.0015f);
		text.text = batteryPer + "%";
	}
		
	void Update () {
		if(isBatteryOut) return;
		myTimer -= Time.deltaTime*wasteSpeed;

		if(myTimer <= 0) {
			myTimer = timeInterval;
			UpdateBattery();
		}

		text.text = batteryPer + "%";

		// isBatteryOut stops all later Updates, so GameManager.BatteryOut is reached only once.
		if( batteryPer <= 0) {
			isBatteryOut = true;
			BatteryOut();
		}
	}
}
