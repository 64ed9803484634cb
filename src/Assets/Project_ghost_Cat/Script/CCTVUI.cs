/*
 * Drives the CCTV overlay for nine cameras. Awake finds the background, map and map dot, hides
 * them, and fills one dot position per camera. Increase and Decrease step a shared, wrapping
 * camera index, move the dot to that camera's map point and turn the view through
 * PlayerInfo2.RotateCamera. CCTVOn and CCTVOff only show or hide the three objects.
 */
using UnityEngine;

public class CCTVUI : MonoBehaviour {
	private static GameObject cctvBackground;
	private static GameObject cctvMap;
	private static GameObject cctvDot;
	private static int currentCCTVNum;
	private static int cctvAmount;

	private static Vector3[] camPointPos;
	
	void Awake () {
		cctvAmount = 9;
		cctvBackground = GameObject.Find("Canvas/CCTVBackground");
		// Stretches the background to the screen's pixel width and height.
		cctvBackground.transform.localScale = new Vector3(Screen.width, Screen.height, 0);

		cctvMap = GameObject.Find("Canvas/Map");
		cctvDot = GameObject.Find("Canvas/MapDot");
		currentCCTVNum = 0;
		cctvBackground.SetActive(false);
		cctvMap.SetActive(false);
		cctvDot.SetActive(false);

		camPointPos = new Vector3[cctvAmount];

		// Entry i is the dot's map spot for camera i; all nine points share z 0.3592.
		camPointPos[0].Set(0.0107f, -0.0874f, 0.3592f);
		camPointPos[1].Set(-0.0652f, -0.0364f, 0.3592f);
		camPointPos[2].Set(-0.0296f, 0.0479f, 0.3592f);
		camPointPos[3].Set(0.0083f, -0.0387f, 0.3592f);
		camPointPos[4].Set(-0.0269f, -0.0727f, 0.3592f);
		camPointPos[5].Set(-0.0279f, -0.03f, 0.3592f);
		camPointPos[6].Set(0.0561f, -0.1405f, 0.3592f);
		camPointPos[7].Set(-0.0289f, -0.1235f, 0.3592f);
		camPointPos[8].Set(-0.0658f, -0.0885f, 0.3592f);
	}

	public static void IncreaseCCTVNumber() {
		currentCCTVNum++;
		// Wraps forward: stepping from 8 lands on 0.
		if(currentCCTVNum >= cctvAmount)
			currentCCTVNum = 0;
		cctvDot.transform.localPosition = camPointPos[currentCCTVNum];

		AdjustAngle();
	}


	public static void DecreaseCCTVNumber() {
		currentCCTVNum--;
		// Wraps backward: stepping from 0 lands on 8.
		if(currentCCTVNum < 0)
			currentCCTVNum = cctvAmount - 1;
		cctvDot.transform.localPosition = camPointPos[currentCCTVNum];

		AdjustAngle();
	}

	public static void AdjustAngle() {
		// Each index 0 to 8 has its own fixed rotation value; any other index leaves the view
		// unchanged.
		if(currentCCTVNum == 0)
			PlayerInfo2.RotateCamera(44);
		else if(currentCCTVNum == 1)
			PlayerInfo2.RotateCamera(210);
		else if(currentCCTVNum == 2)
			PlayerInfo2.RotateCamera(269);
		else if(currentCCTVNum == 3)
			PlayerInfo2.RotateCamera(513);
		else if(currentCCTVNum == 4)
			PlayerInfo2.RotateCamera(129);
		else if(currentCCTVNum == 5)
			PlayerInfo2.RotateCamera(48);
		else if(currentCCTVNum == 6)
			PlayerInfo2.RotateCamera(354);
		else if(currentCCTVNum == 7)
			PlayerInfo2.RotateCamera(170);
		else if(currentCCTVNum == 8)
			PlayerInfo2.RotateCamera(330);
	}

	public static void CCTVOn() {
		cctvBackground.SetActive(true);
		cctvMap.SetActive(true);
		cctvDot.SetActive(true);
	}

	public static void CCTVOff() {
		cctvBackground.SetActive(false);
		cctvMap.SetActive(false);
		cctvDot.SetActive(false);
	}

	/// <summary>
	/// Only stores the index: the dot and view stay put until the next step, and the value is not
	/// range-checked here.
	/// </summary>
	public static void SetCurrentCCTVNum(int num) {
		currentCCTVNum = num;
	}

	public static int GetCurrentCCTVNum() {
		return currentCCTVNum;
	}
}
