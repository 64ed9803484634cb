/*
 * Static hub for the scene. Awake looks up the alarm, elevator, office doors, light, windows,
 * warning lights, head-ghost objects and nine camera anchors, and the static methods pass calls
 * straight to them, so other scripts need no references of their own. Start runs an endless
 * thunder loop. Every static member relies on Awake having run first, since the stored references
 * are null until then.
 */
using UnityEngine;
using System.Collections;

public class EnvMeshScript : MonoBehaviour {
	/// <summary>
	/// Holds nine camera anchor transforms in camera index order 0 to 8, stored untyped and cast
	/// back on read.
	/// </summary>
	private static ArrayList cctvPos;
	private static Elevator elevator;
	private static OfficeDoorSystem officeDoorSystem;
	private static Alarm alarm;

	private static Light officeLight;
	private static ThunderScript officeThunder;
	private static ThunderScript lobbyThunder;
	private static WarnAlarmScript warnAlarm1;
	private static WarnAlarmScript warnAlarm2;

	private static GameObject virginGhost;
	private static GameObject topGhost;

	void Awake() {
		virginGhost = GameObject.Find("Office/HeadGhost");
		// The head ghost is hidden at start; only the thunder flash shows it.
		virginGhost.SetActive(false);

		topGhost = GameObject.Find("Office/HeadGhost2");

		officeLight = GameObject.Find("Office/OfficeLight").GetComponent<Light>();
		alarm = GameObject.Find("AlarmButton").GetComponent<Alarm>();
		elevator = GameObject.Find("ElevatorSystem").GetComponent<Elevator>();
		officeThunder = GameObject.Find("Office/Window").GetComponent<ThunderScript>();
		lobbyThunder = GameObject.Find("lobby/Window").GetComponent<ThunderScript>();
		officeDoorSystem = GameObject.Find("OfficeDoorSystem").GetComponent<OfficeDoorSystem>();

		warnAlarm1 = GameObject.Find("Office/WarnAlarmTop").GetComponent<WarnAlarmScript>();
		warnAlarm2 = GameObject.Find("Office/WarnAlarmTop2").GetComponent<WarnAlarmScript>();

		cctvPos = new ArrayList();
		cctvPos.Add(GameObject.Find("EnvMesh/NormalRoomGroup1/CameraPos").GetComponent<Transform>());
		cctvPos.Add(GameObject.Find("EnvMesh/NormalRoomGroup2/CameraPos").GetComponent<Transform>());
		cctvPos.Add(GameObject.Find("lobby/CameraPos").GetComponent<Transform>());
		cctvPos.Add(GameObject.Find("EnvMesh/NormalRoomGroup4/CameraPos").GetComponent<Transform>());
		cctvPos.Add(GameObject.Find("EnvMesh/NormalRoomGroup5/CameraPos").GetComponent<Transform>());
		cctvPos.Add(GameObject.Find("EnvMesh/NormalRoomGroup6/CameraPos").GetComponent<Transform>());
		cctvPos.Add(GameObject.Find("EnvMesh/NormalRoomGroup7/CameraPos").GetComponent<Transform>());
		cctvPos.Add(GameObject.Find("Thema4/CameraPos").GetComponent<Transform>());
		cctvPos.Add(GameObject.Find("Thema2/CameraPos").GetComponent<Transform>());
	}

	private IEnumerator Start() {
		// Int Random.Range excludes the max, so the first strike comes after 12 to 29 s and later
		// ones 15 to 89 s apart.
		int rand = Random.Range(12, 30);
		while(true) {
			yield return new WaitForSeconds(rand);
			AudioScript.PlayThunder();
			StartCoroutine(lobbyThunder.Flick());
			StartCoroutine(officeThunder.Flick());
			// Shown for 0.3 s during each flash.
			virginGhost.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			virginGhost.SetActive(false);
			rand = Random.Range(15, 90);
		}
	}

	public static Transform GetCCTVTransform(int num) {
		// An index outside 0 to 8 makes the ArrayList indexer throw ArgumentOutOfRangeException.
		return cctvPos[num] as Transform;
	}

	/// <summary>
	/// Battery death breaks the alarm and office doors and sets the office light intensity to 0.
	/// </summary>
	public static void BatteryOut() {
		alarm.BatteryOut();
		SetOfficeDoorBreakdown();
		officeLight.intensity = 0;
	}

	public static bool IsAlarmBreakdown() {
		return alarm.IsBreakdown();
	}

	public static bool IsDoorBreakdown() {
		return officeDoorSystem.IsBreakdown();
	}

	public static void SetAlarmBreakdown() {
		alarm.SetBreakdown(true);
	}

	public static void SetAlarmFix() {
		alarm.SetBreakdown(false);
	}

	public static void ElevatorGhostHit() {
		elevator.ElevatorGhostHit();
	}
	public static void ElevatorGhostNotHit() {
		elevator.ElevatorGhostNotHit();
	}

	public static bool IsElevatorGhostShow(){
		return elevator.IsElevatorGhostShow();
	}

	public static bool IsElevatorGhostDead() {
		return elevator.IsElevatorGhostDead();
	}
	
	public static bool IsAlarmRinging() {
		return alarm.IsRinging();
	}

	public static bool IsLeftDoorClosed() {
		return officeDoorSystem.IsLeftDoorClosed();
	}
	
	public static bool IsRightDoorClosed() {
		return officeDoorSystem.IsRightDoorClosed();
	}

	public static void SetOfficeDoorBreakdown() {
		officeDoorSystem.SetBreakdown(true);
	}

	public static void SetOfficeDoorFix() {
		officeDoorSystem.SetBreakdown(false);
	}

	/// <summary>
	/// Both warning lights always take the same state.
	/// </summary>
	public static void SetWarnAlarmOn(bool bl) {
		warnAlarm1.SetOn(bl);
		warnAlarm2.SetOn(bl);
	}

	public static void OfficeDoorOpen() {
		officeDoorSystem.OfficeDoorOpened();
	}

	public static void OfficeDoorClose() {
		officeDoorSystem.OfficeDoorClose();
	}
}
