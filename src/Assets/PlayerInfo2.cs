/*
 * Gives static access to the player rig, which Awake finds by scene path: the camera, flashlight,
 * infrared light, axis and shake. The flashlight's state is tied to battery drain. The camera's
 * field of view serves as the CCTV zoom.
 */
using UnityEngine;

public class PlayerInfo2 : MonoBehaviour {
	
	private static GameObject fpsController;
	private static Camera playerCamera;
	private static Light playerLight;
	private static Light flashLight;

	private static bool isInfraredRayOn;
	private static bool isFlashLightOn;
	private static bool isFlashLightBreakdown;

	private static GameObject playerAxis;
	private static ShakeScript playerShake;

	// Use this for initialization
	void Awake () {

		isInfraredRayOn = false;
		isFlashLightOn = false;
		isFlashLightBreakdown = false;

		// These paths must match the scene hierarchy under PlayerAxis.
		flashLight = GameObject.Find ("PlayerAxis/Camera/FlashLight").GetComponent <Light> ();

		fpsController = GameObject.Find("PlayerAxis/Camera");
		playerCamera = GameObject.Find ("PlayerAxis/Camera").GetComponent<Camera> ();

		playerLight = GameObject.Find ("PlayerAxis/PlayerLight").GetComponent<Light> ();

		playerAxis = GameObject.Find ("PlayerAxis");
		playerShake = GameObject.Find ("PlayerAxis").GetComponent <ShakeScript> ();
	}

	public static Camera GetCamera () {
		return playerCamera;
	}

	public static GameObject GetPlayerAxis () {
		return playerAxis;
	}


	public static void SetFlashLightBreakdown (bool bl)
	{
		isFlashLightBreakdown = bl;
		UIManager.SetFlashlightBreakdown (bl);
		// Breaking a lit flashlight switches it off and plays the toggle sound.
		if (isFlashLightBreakdown && isFlashLightOn) {
			FlashLightOff ();
			AudioScript.FlashLight ();
		}
	}

	public static void PlayPlayerShake ()
	{
		playerShake.Shake (0.1f, 0.5f);
	}

	public static bool IsFlashLightBreakdown () 
	{
		return isFlashLightBreakdown;
	}

	public static bool IsFlashLightOn ()
	{
		return isFlashLightOn;
	}

	public static void FlashLightToggle ()
	{
		isFlashLightOn = !isFlashLightOn;
		// The flag flips first. If the battery is at 0, FlashLightOff runs, so the light stays
		// off.
		if (isFlashLightOn && BatteryScript2.GetBatteryPer () > 0) {
			FlashLightOn ();
		} else {
			FlashLightOff ();
		}
	}

	public static void BatteryOut () {
		CCTVOff ();
		InfraredRayOff ();
		SetFlashLightBreakdown (true);
	}

	public static void FlashLightOn ()
	{
		// Turning the light on adds two waste-speed steps and FlashLightOff removes two. Callers
		// should only call them when the state actually changes, so the drain stays balanced.
		flashLight.intensity = 4.7f;
		isFlashLightOn = true;
		UIManager.IncreaseBatteryWasteSpeed ();
		UIManager.IncreaseBatteryWasteSpeed ();
	}

	public static void FlashLightOff ()
	{
		flashLight.intensity = 0f;
		isFlashLightOn = false;
		UIManager.DecreaseBatteryWasteSpeed ();
		UIManager.DecreaseBatteryWasteSpeed ();
	}

	public static void Freeze ()
	{

	}

	public static void UnFreeze ()
	{
	}

	public static void SetPosition (Vector3 vec)
	{
		playerAxis.transform.localPosition = vec;
	}

	public static bool GetIsInfraredRayOn ()
	{
		return isInfraredRayOn;
	}

	public static void CCTVOff ()
	{
		// Resets the field of view to 60, the upper bound of the zoom.
		playerCamera.fieldOfView = 60f;
	}

	public static void ZoomInOneStep ()
	{
		// The zoom moves in 0.5 steps within 10..60. For example, 10.2 becomes 9.7 and then stops.
		if (playerCamera.fieldOfView > 10f) {
			playerCamera.fieldOfView = playerCamera.fieldOfView - 0.5f;
		}
	}

	public static void ZoomOutOneStep ()
	{
		if (playerCamera.fieldOfView < 60f) {
			playerCamera.fieldOfView = playerCamera.fieldOfView + 0.5f;
		}
	}

	public static void InfraredRayOn ()
	{
		isInfraredRayOn = true;
		playerLight.intensity = 2.0f;
	}

	public static void InfraredRayOff ()
	{
		isInfraredRayOn = false;
		playerLight.intensity = 0f;
	}

	public static void SetPosition (Transform tf)
	{
		// Uses the transform's world position as the axis's local position.
		playerAxis.transform.localPosition = tf.position;
	}

	public static void RotateCamera (float angle)
	{
		// Rotates the axis so the camera's yaw becomes the target angle. For example, a yaw of 300
		// with a target of 273 turns the axis by -27.
		float originAngle = playerCamera.transform.eulerAngles.y;

		playerAxis.transform.Rotate (new Vector3 (0f, angle-originAngle, 0f));
	}

}
