/*
 * Runs the elevator cycle in an endless Start coroutine. Each lap waits openTime, lets the ghost
 * decide whether it appears, opens both doors for closeInterval seconds, then closes them. If a
 * shown ghost was not killed, it plays the scare that marks the alarm broken. The hit methods
 * relay the player's attacks to the ghost while it is shown.
 */
using UnityEngine;
using System.Collections;

public class Elevator : MonoBehaviour {

	private ElevatorDoor leftDoor;
	private ElevatorDoor rightDoor;
	
	private float openTime;
	private float closeInterval;

	public ElevatorGhost elevatorGhost;
	
	public void ElevatorGhostHit() {
		if(elevatorGhost.IsShow()) {
			// The damage equals the frame time, so health drains by one per second of continuous
			// hits.
			elevatorGhost.Damage(Time.deltaTime);
		}
	}

	public void ElevatorGhostNotHit() {
		elevatorGhost.StopSound();
	}

	public bool IsElevatorGhostShow() {
		return elevatorGhost.IsShow();
	}	

	public bool IsElevatorGhostDead() {
		return elevatorGhost.IsDead();
	}

	public void SetOpenTime(float time) {
		openTime = time;
	}
	public void SetCloseInterval(float time) {
		closeInterval = time;
	}

	void Awake() {
		// Levels other than 0 to 2 leave openTime at 0 unless SetOpenTime is called.
		if(GlobalScript.GetGameLevel() == 0) openTime = 13f;
		else if(GlobalScript.GetGameLevel() == 1) openTime = 33f;
		else if(GlobalScript.GetGameLevel() == 2) openTime = 55f;
		closeInterval = 14f;

		leftDoor = GameObject.Find("ElevatorSystem/Elev_door_left").GetComponent<ElevatorDoor>();
		rightDoor = GameObject.Find("ElevatorSystem/Elev_door_right").GetComponent<ElevatorDoor>();
	}

	private IEnumerator Start() {
		while(true){
			// openTime and closeInterval are read on each lap, so setter changes apply to the next
			// wait; at level 0 a quiet lap takes 13 + 1 + 14 = 28 s.
			yield return new WaitForSeconds(openTime);

			elevatorGhost.DecideShowOrNot();
			AudioScript.ElevatorOpen();
			yield return new WaitForSeconds(1f);

			leftDoor.SetOpened(true);
			rightDoor.SetOpened(true);
			if(elevatorGhost.IsShow()) AudioScript.PlayKayako();
			yield return new WaitForSeconds(closeInterval);

			if(elevatorGhost.IsShow()) AudioScript.StopKayako();
			leftDoor.SetOpened(false);
			rightDoor.SetOpened(false);
			AudioScript.ElevatorClose();
			elevatorGhost.StopSound();

			// A shown ghost that survived adds 2.4 s of scare to the lap, breaks the alarm and
			// adds a broken count in the UI.
			if(!elevatorGhost.IsDead() && elevatorGhost.IsShow()) {
				GameManager.TurnOffTablet();
				AudioScript.PlayGhostComing();
				elevatorGhost.SetMoving(true);
				PlayerInfo2.RotateCamera(270);
				yield return new WaitForSeconds(0.7f);
				AudioScript.StopGhostComing();

				EnvMeshScript.SetAlarmBreakdown();
				UIManager.AddBroken();
				UIManager.ShowElevatorSurprise(true);
				yield return new WaitForSeconds(1.7f);

				AudioScript.StopGhostComing();
				elevatorGhost.SetMoving(false);
				UIManager.ShowElevatorSurprise(false);
			}

			elevatorGhost.SetMoving(false);
		}
	}
}
