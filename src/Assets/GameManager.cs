/*
 * Runs the main game loop and acts as a static hub that the other scripts call for game over,
 * winning, battery loss and tablet shutdown. Start resets the shared static flags, confines the
 * cursor and then starts two coroutines: one loads a scene after game over, and one clears pending
 * presses. Gestures (the Leap* methods) and UI touches (the *Touch methods) only set one-shot
 * flags. Update consumes those flags after it handles drag-to-look, a pointer raycast against
 * tagged objects and per-frame ghost damage. The order inside Update matters: the menu toggle is
 * checked before the menu-open early return, which blocks flashlight and tablet handling.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{

	/// <summary>
	/// Selects which mouse axes turn the camera while the button is held down in Update.
	/// </summary>
	public enum RotationAxes
	{
		MouseXAndY = 0,
		MouseX = 1,
		MouseY = 2
	}

	public RotationAxes axes = RotationAxes.MouseXAndY;

	/// <summary>
	/// While true, the player axis sits at a CCTV transform. Every path that clears this flag moves
	/// the player back to originPos.
	/// </summary>
	private static bool isTabletOn;
	private static int myX;
	private static int myY;
	public float sensitivityX = 1.5F;
	public float sensitivityY = 1.5F;

	public float minimumX = -360F;
	public float maximumX = 360F;

	public float minimumY = -60F;
	public float maximumY = 60F;

	/// <summary>
	/// Accumulated pitch in degrees, clamped to minimumY..maximumY. It is written to the camera
	/// negated, so a positive Mouse Y delta tilts the view up.
	/// </summary>
	float rotationY = 0F;

	/// <summary>
	/// One RaycastHit reused by the pointer ray every frame.
	/// </summary>
	private static RaycastHit hit;
	private static Transform originPos;

	private static bool isMenuOpen;
	/// <summary>
	/// One-shot input flags. A gesture or touch sets them, Update clears each one when it acts on
	/// it, and ReturnLeapButtons also clears them every 0.3 s.
	/// </summary>
	private static bool isUsePressed;
	private static bool isTabletOnPressed;
	private static bool isLeftSidePressed;
	private static bool isRightSidePressed;
	private static bool isPushPressed;
	private static bool isGameOver ;

	private static bool isClapPressed;

	private static bool isButtonTouch;

	void Awake ()
	{

	}

	// Use this for initialization
	IEnumerator Start ()
	{

		// A scene object named "OriginPos" must exist. GetOriginPos and every tablet-off path read
		// its transform.
		originPos = GameObject.Find("OriginPos").GetComponent<Transform>();
		// Static fields keep their values across scene loads, so Start resets them on each load of
		// this scene.
		isTabletOn = false;
		isMenuOpen = false;
		isUsePressed = false;
		isTabletOnPressed = false;
		isGameOver = false;
		isButtonTouch = false;

		// MOBILE play
		// mouse, keyboard control
		Cursor.lockState = CursorLockMode.Confined;
		Cursor.visible = true;
		myX = Screen.width / 2;
		myY = Screen.height / 2;

		yield return new WaitForSeconds (0.1f);
		StartCoroutine (BackToTheStartGame ());

		StartCoroutine (ReturnLeapButtons ());
	}

	public IEnumerator BackToTheStartGame ()
	{
		// The countdown only runs once isGameOver is set. After 5 s of summed frame time, scene 3
		// loads; at 60 fps that is about 300 frames.
		float gameOverCount = 5.0f;

		while (true) {
			if (isGameOver) {
				gameOverCount -= Time.deltaTime;
				if (gameOverCount < 0f) {
					Application.LoadLevel (3);
				}
			}
			yield return null;
		}
	}

	public IEnumerator ReturnLeapButtons ()
	{
		while (true) {
			// A press stays live for at most 0.3 s. If Update has not consumed it by the next
			// pass, it is dropped.
			isUsePressed = false;
			isLeftSidePressed = false;
			isRightSidePressed = false;
			isPushPressed = false;
			isTabletOnPressed = false;
			isClapPressed = false;

			yield return new WaitForSeconds (0.3f);
		}
	}

	public static void YouWin ()
	{
		// Once GameOver has fired, a win is ignored, so the 5 s game-over countdown cannot be
		// overridden.
		if (!isGameOver)
			Application.LoadLevel (4);
	}

	public static void GameOver ()
	{
		// Only flags the loss. The scene change comes later from the BackToTheStartGame countdown.
		UIManager.ShowZombieSurprise ();
		isGameOver = true;
	}

	public static void ClockBell ()
	{
		AudioScript.ClockBell ();
	}

	public static void OfficeDoorOpen ()
	{
		EnvMeshScript.OfficeDoorOpen ();
	}

	public static void OfficeDoorClose ()
	{
		EnvMeshScript.OfficeDoorClose ();
	}

	public static Vector3 GetOriginPos ()
	{
		return originPos.position;
	}

	public static void BatteryOut ()
	{
		// Shuts the tablet and returns the player to the origin before the power-out calls. The
		// camera is not re-turned here, and PlayerInfo2.BatteryOut below handles the CCTV field of
		// view and the infrared light.
		if (isTabletOn) {
			isTabletOn = false;
			AudioScript.TabletWatch ();
			UIManager.CCTVOff ();
			PlayerInfo2.SetPosition (originPos);
			UIManager.NightVisionOff ();
		}
		BatteryScript2.BatteryWasteZero ();
		PlayerInfo2.BatteryOut ();
		AudioScript.PowerOut ();
		EnvMeshScript.BatteryOut ();
		GhostScript2.BatteryOut ();
		UIManager.BatteryOut ();


	}

	public static void LeapUsePress ()
	{
		isUsePressed = true;
	}

	public static void LeapLeftSidePress ()
	{
		isLeftSidePressed = true;
	}

	public static void LeapRightSidePress ()
	{
		isRightSidePressed = true;
	}

	public static void LeapPushPress ()
	{
		isPushPressed = true;
	}

	public static void LeapTabletOnPress ()
	{
		isTabletOnPressed = true;
	}

	public static void LeapClapPress ()
	{
		isClapPressed = true;
	}

	public static void DoorOpen (int from, int to)
	{
		AudioScript.DoorOpen ();
		// Every door move adds one step of battery waste.
		UIManager.IncreaseBatteryWasteOneStep ();
	}

	public static void DoorClose (int from, int to)
	{
		AudioScript.DoorClose ();
		UIManager.IncreaseBatteryWasteOneStep ();
	}

	public static void CameraMoveForCCTV ()
	{
		// Moves the player axis to the transform of the CCTV number currently selected in the UI.
		PlayerInfo2.SetPosition (EnvMeshScript.GetCCTVTransform (UIManager.GetCurrentCCTVNum ()));
	}

	public void MenuResume ()
	{
		MenuPopSystem ();
	}

	public void MenuBackToTheStartGame ()
	{
		// The static flag is flipped before the load, and Start resets it in the next scene.
		isMenuOpen = !isMenuOpen;
		Application.LoadLevel (1);
	}

	public void MenuQuitTheGame ()
	{
		Application.Quit ();
	}

	public static void MenuPopSystem ()
	{
		// Turns to a fixed yaw whether the menu is opening or closing. RotateCamera rotates the
		// axis by the difference, so a camera yaw of 300 gives a turn of -27.
		PlayerInfo2.RotateCamera (0f + 273 - 0); // player init YAngle mismatch issue -> 0
		if (isTabletOn) {
			isTabletOn = false;
			AudioScript.TabletWatch ();
			UIManager.CCTVOff ();
			PlayerInfo2.CCTVOff ();
			PlayerInfo2.InfraredRayOff ();
			UIManager.NightVisionOff ();
			PlayerInfo2.SetPosition (originPos);
		}

		// Acts as a toggle: each call flips the menu state, and both directions play the same
		// sound.
		isMenuOpen = !isMenuOpen;

		if (isMenuOpen) {
			UIManager.ShowMenuButton ();
			AudioScript.MenuOpen ();
			PlayerInfo2.Freeze ();
		} else {
			UIManager.HideMenuButton ();
			AudioScript.MenuOpen ();
			PlayerInfo2.UnFreeze ();
		}
	}

	/// <summary>
	/// Ghost attack animations call this. It does nothing when the tablet is already off.
	/// </summary>
	public static void TurnOffTablet ()
	{
		if (isTabletOn) {
			isTabletOn = false;
			AudioScript.TabletWatch ();
			UIManager.CCTVOff ();
			PlayerInfo2.CCTVOff ();
			PlayerInfo2.InfraredRayOff ();
			UIManager.NightVisionOff ();
			PlayerInfo2.SetPosition (originPos);
			PlayerInfo2.RotateCamera (0f + 273 - 0); // player init YAngle mismatch issue -> 0
		}
	}

	public void ShowTabletTouch ()
	{
		// UI touches reuse the gesture flags: tablet maps to tablet, flashlight to clap, menu to
		// push, next to right side and previous to left side.
		isTabletOnPressed = true;
	}

	public void FlashlightTouch ()
	{
		isClapPressed = true;
	}

	public void MenuTouch ()
	{
		isPushPressed = true;
	}

	public void CCTVNextTouch ()
	{
		isRightSidePressed = true;
	}

	public void CCTVPrevTouch ()
	{
		isLeftSidePressed = true;
	}


	// ----------------------------------MOBILE
	static Vector2 startTouchPos;
	static Vector2 currentTouchPos;
	static float lastYAngle = 0.0f;

	static bool isFirstDown = true;


	// Update is called once per frame
	void Update ()
	{


		// MOBILE
		if (Input.GetMouseButtonDown (0)) {
			// On the press frame, only the drag state is reset. Rotation begins on later frames,
			// because this branch and the held-button branch exclude each other.
			startTouchPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			currentTouchPos = startTouchPos;
			lastYAngle = 0.0f;
			isFirstDown = true;
		} else if (Input.GetMouseButton (0)) {
			if (axes == RotationAxes.MouseXAndY) {
				// Read the mouse input axis
				float rotationX = PlayerInfo2.GetCamera ().transform.localEulerAngles.y + Input.GetAxis ("Mouse X") * sensitivityX;
				rotationY += Input.GetAxis ("Mouse Y") * sensitivityY;
				// Example: rotationY 59 plus 2 × 1.5 gives 62, which clamps to 60.
				rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
				PlayerInfo2.GetCamera ().transform.localEulerAngles = new Vector3 (-rotationY, rotationX, 0);
			} else if (axes == RotationAxes.MouseX) {
				// Rotates yaw by the frame's delta and leaves pitch as it is.
				PlayerInfo2.GetCamera ().transform.Rotate (0, Input.GetAxis ("Mouse X") * sensitivityX, 0);
			} else {
				rotationY += Input.GetAxis ("Mouse Y") * sensitivityY;
				rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
				PlayerInfo2.GetCamera ().transform.localEulerAngles = new Vector3 (-rotationY, PlayerInfo2.GetCamera ().transform.localEulerAngles.y, 0);
			}
		} else if (Input.GetMouseButtonUp (0)) {
			startTouchPos = new Vector2 (0, 0);
			currentTouchPos = new Vector2 (0, 0);
		}


		// ----------------------

		// Screen Cast
		Ray ray = PlayerInfo2.GetCamera ().ScreenPointToRay (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0f));

		bool isHitGhostInTunnel = false;

		// Each frame FlashLightBlack Screen shows up
		FlashLightBlackSystem.AllBlackShow ();


		if (Physics.Raycast (ray, out hit)) {

			// Only the first matching tag runs. Clickable tags need a press this frame;
			// black-screen tags need the flashlight on, and the office screens also need their
			// door open.
			if (hit.transform.gameObject.tag == "OfficeDoorLeft"
			    && Input.GetMouseButtonDown (0)) {
				// SendMessage calls the named method on the components of the hit object, such as
				// OfficeDoor.DoorToggle.
				hit.transform.gameObject.SendMessage ("DoorToggle");

			} else if (hit.transform.gameObject.tag == "OfficeDoorRight"
			           && Input.GetMouseButtonDown (0)) {
				hit.transform.gameObject.SendMessage ("DoorToggle");

			} else if (hit.transform.gameObject.tag == "AlarmButton"
			           && Input.GetMouseButtonDown (0)) {
				hit.transform.gameObject.SendMessage ("ButtonPressed");
			} else if (hit.transform.gameObject.tag == "FixAll"
			           && Input.GetMouseButtonDown (0)) {
				hit.transform.gameObject.SendMessage ("DoFixAll");
			} else if (hit.transform.gameObject.tag == "ElevatorBlackScreen"
			           && PlayerInfo2.IsFlashLightOn ()) {
				hit.transform.gameObject.SetActive (false);
				// Records that the elevator ghost was lit this frame; the check after the raycast
				// uses this.
				if (EnvMeshScript.IsElevatorGhostShow () && !EnvMeshScript.IsElevatorGhostDead ()) {
					isHitGhostInTunnel = true;
					EnvMeshScript.ElevatorGhostHit ();
				}
			} else if (hit.transform.gameObject.tag == "OfficeLeftBlackScreen"
			           && PlayerInfo2.IsFlashLightOn ()
			           && !EnvMeshScript.IsLeftDoorClosed ()) {
				hit.transform.gameObject.SetActive (false);

				if (GhostScript2.IsSpiderInTheOffice ()) {
					GhostScript2.SpiderFlashShot ();
				}

			} else if (hit.transform.gameObject.tag == "OfficeRightBlackScreen"
			           && PlayerInfo2.IsFlashLightOn ()
			           && !EnvMeshScript.IsRightDoorClosed ()) {
				hit.transform.gameObject.SetActive (false);

				if (GhostScript2.IsSkeletonInTheOffice ()) {
					GhostScript2.SkeletonFlashShot ();
				}
			} else if (hit.transform.gameObject.tag == "Resume"
			           && Input.GetMouseButtonDown (0)) {
				MenuResume ();
			} else if (hit.transform.gameObject.tag == "BackToStart"
			           && Input.GetMouseButtonDown (0)) {
				MenuBackToTheStartGame ();
			} else if (hit.transform.gameObject.tag == "Quit"
			           && Input.GetMouseButtonDown (0)) {
				Application.Quit ();
			} else if (hit.transform.gameObject.tag == "TopGhost") {
				hit.transform.gameObject.SendMessage ("WatchTrue");
			}
		}

		// Each frame the elevator ghost is alive but not lit, it is told so.
		if (!isHitGhostInTunnel && !EnvMeshScript.IsElevatorGhostDead ()) {
			EnvMeshScript.ElevatorGhostNotHit ();
		}


		// if ghost close, damage player

		if (GhostScript2.IsSpiderInTheOffice () && EnvMeshScript.IsAlarmRinging ()) {
			GhostScript2.SpiderAttack ();
		}
		if (GhostScript2.IsSkeletonInTheOffice () && EnvMeshScript.IsAlarmRinging ()) {
			GhostScript2.SkeletonAttack ();
		}
		// The zombie deals damage in room 11 when the right door is closed, or in room 10 when the
		// left door is closed.
		if (GhostScript2.GetZombiePosition () == 11 && EnvMeshScript.IsRightDoorClosed ()) {
			GhostScript2.ZombieAttack ();
		} else if (GhostScript2.GetZombiePosition () == 10 && EnvMeshScript.IsLeftDoorClosed ()) {
			GhostScript2.ZombieAttack ();
		}

		// Handled before the early return below, so the menu can still be closed while it is open.
		if (isPushPressed) {
			isPushPressed = false;

			MenuPopSystem ();

		}


		// While the menu is open, the clap and tablet flags stay set until ReturnLeapButtons
		// clears them.
		if (isMenuOpen)
			return;



		// With the tablet off, a clap toggles the flashlight. With the tablet on, the tablet
		// branch consumes it as the infrared toggle.
		if (isClapPressed && !isTabletOn) {
			isClapPressed = false;

			// At 0 battery the clap is consumed and Update returns, which also skips tablet input
			// for this frame.
			if (UIManager.GetBatteryPer () == 0)
				return;

			if (!PlayerInfo2.IsFlashLightBreakdown ()) {
				PlayerInfo2.FlashLightToggle ();
				AudioScript.FlashLight ();
			} else {
				AudioScript.Breakdown ();
			}

		}

		if (isTabletOnPressed) {
			isTabletOnPressed = false;
			if (UIManager.GetBatteryPer () == 0)
				return;

			// Opening the tablet forces the flashlight off. Closing it restores the origin
			// position and the camera yaw.
			isTabletOn = !isTabletOn;
			if (isTabletOn) {
				// check if camera is open
				// open it
				AudioScript.TabletWatch ();
				UIManager.CCTVOn ();
				CameraMoveForCCTV ();
				if (PlayerInfo2.IsFlashLightOn ()) {
					PlayerInfo2.FlashLightOff ();
				}

				CCTVUI.AdjustAngle ();
			} else {
				AudioScript.TabletWatch ();
				UIManager.CCTVOff ();
				PlayerInfo2.CCTVOff ();
				PlayerInfo2.InfraredRayOff ();
				UIManager.NightVisionOff ();
				PlayerInfo2.SetPosition (originPos);
				PlayerInfo2.RotateCamera (0f + 273 - 0); // player init YAngle mismatch issue -> 0
			}
		} else if (isTabletOn) {

			// At most one CCTV step happens per frame. Each step plays a key sound and moves the
			// camera to the new CCTV.
			if (isRightSidePressed) {
				isRightSidePressed = false;
				AudioScript.KeyboardPress ();
				UIManager.IncreaseCCTVNumber ();
				CameraMoveForCCTV ();
			} else if (isLeftSidePressed) {
				isLeftSidePressed = false;
				AudioScript.KeyboardPress ();
				UIManager.DecreaseCCTVNumber ();
				CameraMoveForCCTV ();
			} else if (Input.GetKeyDown (KeyCode.W) || Input.GetKeyDown (KeyCode.S)
				|| Input.GetKeyUp (KeyCode.W) || Input.GetKeyUp (KeyCode.S)
				|| Input.GetKey (KeyCode.W) || Input.GetKey (KeyCode.S)) {
				// W/S keys suppress the infrared ray toggle this frame
			} else if (isClapPressed) {
				// check infrared ray on/off
				isClapPressed = false;

				// A broken infrared light plays the breakdown sound instead of toggling.
				if (!UIManager.IsInfraredRayBreakdown ()) {
					if (PlayerInfo2.GetIsInfraredRayOn ()) {
						PlayerInfo2.InfraredRayOff ();
						UIManager.NightVisionOff ();
					} else {
						PlayerInfo2.InfraredRayOn ();
						UIManager.NightVisionOn ();
					}
					AudioScript.InfraredRay ();
				} else {
					AudioScript.Breakdown ();
				}
			}
		}

	}
}
