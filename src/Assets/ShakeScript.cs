/*
 * Jitters an object around its starting local position for a set time.
 */
using UnityEngine;

public class ShakeScript : MonoBehaviour
{
	Vector3 initPosition;

	bool isShaking = false;
	float amplitude = 0.1f;
	float duration = 0.5f;

	void Start ()
	{
		initPosition = transform.localPosition;
	}

	public void Shake (float _amplitude, float _duration)
	{
		amplitude = _amplitude;
		duration = _duration;
		isShaking = true;
		// Cancels any pending StopShaking call, so a new shake runs for its full duration.
		CancelInvoke();
		Invoke ("StopShaking", duration);
	}

	public void StopShaking ()
	{
		isShaking = false;
		transform.localPosition = initPosition;
	}

	// Update is called once per frame
	void Update ()
	{
		if (isShaking) {
			// Each frame the object is placed at a random offset of up to amplitude from the
			// position captured in Start.
			transform.localPosition = initPosition + Random.insideUnitSphere * amplitude;
		}
	}
}
