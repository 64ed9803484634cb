/*
 * Drives a rotating warning alarm. SetOn shows or hides both lights, and while the alarm is on,
 * Update turns the object 2 degrees around Y each frame, so its speed follows the frame rate.
 * BatteryOut forces it off.
 */
using UnityEngine;

public class WarnAlarmScript : MonoBehaviour {
    private bool isOn;
    public Light light1;
    public Light light2;

    void Start() {
        isOn = false;
    }

    public void Toggle() {
        isOn = !isOn;
        SetOn(isOn);
    }

    public void BatteryOut() {
        SetOn(false);
    }

    public void SetOn(bool bl) {
        isOn = bl;

        if (isOn) {

            //			turn on alarm
            light1.gameObject.SetActive(true);
            light2.gameObject.SetActive(true);

        }
        else {

            light1.gameObject.SetActive(false);
            light2.gameObject.SetActive(false);
        }
    }

    void Update() {
        if (isOn) {
            transform.Rotate(new Vector3(0, 2, 0));
        }
    }
}
