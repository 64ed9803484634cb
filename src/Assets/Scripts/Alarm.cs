/*
 * Models a fire-alarm button with two flags, ringing and broken down, and mirrors them to audio,
 * the warning mesh and the UI. Each switch on or off raises or lowers the battery drain speed
 * twice, so the two directions balance. BatteryOut and SetBreakdown silence the alarm and undo
 * that drain. Update eases the cylinder toward its pressed or raised position.
 */
using UnityEngine;

public class Alarm : MonoBehaviour {

    private bool isRinging;
    private bool isBreakdown;
    public GameObject movePart;
    private Vector3 upPos;
    private Vector3 downPos;

    void Start()
    {
        isRinging = false;
        isBreakdown = false;
        movePart = GameObject.Find("AlarmButton/Cylinder");
        upPos = movePart.transform.localPosition;
        downPos = movePart.transform.localPosition;
        // The pressed position sits 0.3 units below the rest position, in the parent's local
        // space.
        downPos.y -= 0.3f;
    }

    public void ButtonPressed()
    {
        // A breakdown or an empty battery makes a press play only the spark sound and leaves the
        // state unchanged.
        if (!isBreakdown && BatteryScript2.GetBatteryPer() != 0)
        {
            isRinging = !isRinging;
            EnvMeshScript.SetWarnAlarmOn(isRinging);
            if (isRinging)
            {
                AudioScript.FireAlarmPress();
                AudioScript.FireAlarmOn();
                for(int i=0;i<2;i++)
                    UIManager.IncreaseBatteryWasteSpeed();
            }
            else
            {
                AudioScript.FireAlarmPress();
                AudioScript.FireAlarmOff();
                for (int i = 0; i < 2; i++)
                    UIManager.DecreaseBatteryWasteSpeed();
            }
        }
        else
        {
            AudioScript.Breakdown();
        }
    }
    public void BatteryOut()
    {
        if (isRinging)
        {
            isRinging = false;
            AudioScript.FireAlarmOff();
            UIManager.DecreaseBatteryWasteSpeed();
            UIManager.DecreaseBatteryWasteSpeed();
            EnvMeshScript.SetWarnAlarmOn(isRinging);
        }
        // Ringing is already cleared above, so SetBreakdown finds it false and does not lower the
        // drain speed a second time.
        SetBreakdown(true);
    }
    public bool IsRinging()
    {
        return isRinging;
    }
    public void SetBreakdown(bool bl)
    {
        isBreakdown = bl;
        UIManager.SetAlarmBreakdown(bl);
        if (isBreakdown && isRinging)
        {
            isRinging = false;
            AudioScript.FireAlarmOff();
            EnvMeshScript.SetWarnAlarmOn(isRinging);
            UIManager.DecreaseBatteryWasteSpeed();
            UIManager.DecreaseBatteryWasteSpeed();
        }
    }
    public bool IsBreakdown()
    {
        return isBreakdown;
    }
    /// <summary>
    /// Changes only the flag; sound, warning mesh and drain speed are left as they are.
    /// </summary>
    public void SetRinging(bool bl)
    {
        isRinging = bl;
    }
    void Update()
    {
        if (isRinging)
        {
            // Closes a fixed fraction of the remaining gap each frame: at 60 fps the factor is
            // about 0.17, so the motion slows near the target.
            movePart.transform.localPosition = Vector3.Lerp(movePart.transform.localPosition, downPos, Time.deltaTime * 10.0f);
        }
        else
        {
            movePart.transform.localPosition = Vector3.Lerp(movePart.transform.localPosition, upPos, Time.deltaTime * 10.0f);
        }
    }
}
