/*
 * Drives the three ghosts on a repeating random timer and exposes static wrappers that GameManager
 * uses for damage, presence checks and flash shots. Awake finds the ghost objects and sets the
 * timer range from the game level. The Start loop waits a random interval each cycle, ends the
 * game if the zombie is in the office, and lets the spider and skeleton either attack or move on.
 * It then moves the zombie. The attack coroutines shut the tablet, turn the player to face the
 * ghost, and break equipment.
 */
using UnityEngine;
using System.Collections;

public class GhostScript2 : MonoBehaviour {

	/// <summary>
	/// Lower bound of the move interval in seconds. Levels 0, 1 and 2 set it to 10, 25 and 50; any
	/// other level keeps 30. BatteryOut drops it to 3.
	/// </summary>
	private static int randomRange = 30;
	static float ghostMoveInterval;

	static SpiderGhost spider;
	static skeletonGhost skeleton;
	static ZombieGhost zombie;

	public ParticleSystem ptc;

	public static void SpiderAttack () {
		spider.Damage (Time.deltaTime);
	}
	public static bool IsSpiderInTheOffice () {
		return spider.IsSpiderInTheOffice ();
	}

	public static void SkeletonAttack () {
		skeleton.Damage (Time.deltaTime);
	}
	public static bool IsSkeletonInTheOffice () {
		return skeleton.IsGhostInTheOffice ();
	}

	public static void ZombieAttack () {
		zombie.Damage (Time.deltaTime);
	}
	public static bool IsZombieInTheOffice () {
		return zombie.IsGhostInTheOffice ();
	}
	public static int GetZombiePosition () {
		return zombie.GetCurrentRoom ();
	}

	public static void BatteryOut ()
	{
		randomRange = 3;
	}

	public static void SkeletonFlashShot () {
		skeleton.FlashShot ();
	}
	public static void SpiderFlashShot () {
		spider.FlashShot ();
	}
	public static void ZombieFlashShot () {
		zombie.FlashShot ();
	}

	void Awake () {
		spider = GameObject.Find ("SpiderGhost").GetComponent <SpiderGhost> ();
		skeleton = GameObject.Find ("Skeleton").GetComponent <skeletonGhost> ();
		zombie = GameObject.Find ("Zombie").GetComponent <ZombieGhost> ();

		if (GlobalScript.GetGameLevel () == 0) {
			randomRange = 10;
		} else if (GlobalScript.GetGameLevel () == 1) {
			randomRange = 25;
		} else if (GlobalScript.GetGameLevel () == 2) {
			randomRange = 50;
		}
	}

	// Use this for initialization
	IEnumerator Start () {

		while (true)
		{
			// With int arguments the upper bound is excluded, so randomRange 10 gives a wait of 10
			// to 19 seconds.
			ghostMoveInterval = Random.Range(randomRange, randomRange * 2);
			yield return new WaitForSeconds(ghostMoveInterval);
			if (zombie.IsGhostInTheOffice()) {
				GameManager.GameOver();
			}
			// The spider attacks only while the infrared light still works; otherwise it just
			// moves on.
			if (spider.IsSpiderInTheOffice()) {
				if (!UIManager.IsInfraredRayBreakdown()) {
					StartCoroutine(SpiderAttackAnim());
				} else {
					spider.MoveNextRoom();
				}
			} else {
				spider.MoveNextRoom();
			}
			if (skeleton.IsGhostInTheOffice()) {
				if (!EnvMeshScript.IsDoorBreakdown()) {
					StartCoroutine(SkeletonAttackAnim());
				} else {
					skeleton.MoveNextRoom();
				}
			} else {
				skeleton.MoveNextRoom();
			}
			AudioScript.GhostMoveTime();
			// The zombie moves every cycle, after the other checks.
			zombie.MoveNextRoom();
		}
	}

	// AnimSpider
	// look and run
	public IEnumerator SpiderAttackAnim () {
		// Shuts the tablet first, so the player is back at the origin before turning toward the
		// ghost.
		GameManager.TurnOffTablet ();
		PlayerInfo2.RotateCamera (0f + 218 - 0); // player init YAngle mismatch issue -> 0
		spider.transform.LookAt (GameManager.GetOriginPos ());
		AudioScript.PlayGhostComing ();
		spider.PlaySurpriseAnim ();
		spider.SetSurpriseTime (true);
		yield return new WaitForSeconds (0.7f);
		UIManager.ShowSpiderSurprise (true);
		AudioScript.StopGhostComing ();
		spider.SetSurpriseTime (false);
		// After 0.7 s the spider breaks both the infrared light and the flashlight, adds one
		// monitor break and returns home. The overlay hides 1.7 s later.
		UIManager.SetInfraredRayBreakdown (true);
		PlayerInfo2.SetFlashLightBreakdown (true);
		UIManager.AddBroken ();
		spider.ComeBackHome ();
		yield return new WaitForSeconds (1.7f);
		UIManager.ShowSpiderSurprise (false);
	}


	// AnimSkeleton
	// look and charge the wall -> door open
	public IEnumerator SkeletonAttackAnim () {
		GameManager.TurnOffTablet ();
		PlayerInfo2.RotateCamera (0f + 326 - 0); // player init YAngle mismatch issue -> 0
		skeleton.transform.LookAt (GameManager.GetOriginPos ());
		AudioScript.PlayGhostComing ();
		skeleton.PlaySurpriseAnim ();
		skeleton.SetSurpriseTime (true);
		yield return new WaitForSeconds (0.7f);
		UIManager.ShowSkeletonSurprise (true);
		AudioScript.StopGhostComing ();
		skeleton.SetSurpriseTime (false);
		// The skeleton breaks the office doors instead of the lights.
		EnvMeshScript.SetOfficeDoorBreakdown ();
		UIManager.AddBroken ();
		skeleton.ComeBackHome ();
		yield return new WaitForSeconds (1.7f);
		UIManager.ShowSkeletonSurprise (false);

	}
}
