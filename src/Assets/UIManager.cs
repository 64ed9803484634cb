/*
 * Acts as a static front for the screen UI. Awake looks up each canvas and office object by path,
 * sizes and places them from the screen resolution, and stores them in static fields. The static
 * methods read those fields, so they must not be called before Awake has run. Many methods only
 * forward to MonitorScript, CCTVUI, BatteryScript2, PlayerInfo2 or AudioScript. A hurt overlay
 * shown by AddBroken is hidden again through the Start loop.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UIManager : MonoBehaviour {
    private static GameObject nightVision;

    private static GameObject menuBackground;
    private static GameObject menuBackStart;
    private static GameObject menuQuit;
    private static GameObject menuResume;

    static private bool isInfraredBreakdown;

    static private GameObject flashlightIcon;
    static private GameObject doorIcon;
    static private GameObject alarmIcon;

    static private GameObject flashlightOffIcon;
    static private GameObject doorOffIcon;
    static private GameObject alarmOffIcon;

    static private GameObject hurt;

    static private GameObject crosshair;//crosshair object
    static private SpriteScript zombieSurprise;
    static private SpriteScript spiderSurprise;
    static private SpriteScript skeletonSurprise;
    static private SpriteScript elevatorSurprise;

    static private Button tabletButton;
    static private Button flashlightButton;
    static private Button menuButton;

    static private Button cctvNextButton;
    static private Button cctvPrevButton;

    static private RawImage spiderSurpriseScreen;
    static private RawImage zombieSurpriseScreen;
    static private RawImage skeletonSurpriseScreen;
    static private RawImage elevatorSurpriseScreen;

    static private MonitorScript monitor;

    static private bool isHurt;

    void Awake() {
        spiderSurpriseScreen = GameObject.Find("Canvas/SpiderSurprise").GetComponent<RawImage>();
        // Full-screen images are sized by setting localScale to the screen's pixel width and
        // height.
        spiderSurpriseScreen.rectTransform.localScale = new Vector2(Screen.width, Screen.height);

        skeletonSurpriseScreen = GameObject.Find("Canvas/SkeletonSurprise").GetComponent<RawImage>();
        skeletonSurpriseScreen.rectTransform.localScale = new Vector2(Screen.width, Screen.height);

        zombieSurpriseScreen = GameObject.Find("Canvas/ZombieSurprise").GetComponent<RawImage>();
        zombieSurpriseScreen.rectTransform.localScale = new Vector2(Screen.width, Screen.height);

        elevatorSurpriseScreen = GameObject.Find("Canvas/ElevatorSurprise").GetComponent<RawImage>();
        elevatorSurpriseScreen.rectTransform.localScale = new Vector2(Screen.width, Screen.height);

        // These SpriteScripts sit on the same objects as the RawImages above and drive their
        // frames.
        zombieSurprise = GameObject.Find("Canvas/ZombieSurprise").GetComponent<SpriteScript>();
        spiderSurprise = GameObject.Find("Canvas/SpiderSurprise").GetComponent<SpriteScript>();
        skeletonSurprise = GameObject.Find("Canvas/SkeletonSurprise").GetComponent<SpriteScript>();
        elevatorSurprise = GameObject.Find("Canvas/ElevatorSurprise").GetComponent<SpriteScript>();

        tabletButton = GameObject.Find("Canvas/TabletButton").GetComponent<Button>();
        tabletButton.transform.localScale = new Vector3(Screen.width / 2.0f, Screen.height / 10.0f, 0);
        // Offsets from the bottom edge by the button's y scale: at 1080 pixels high, scale.y is
        // 108 and y is -(540 - 108) = -432.
        tabletButton.transform.localPosition = new Vector3(0, -(Screen.height / 2.0f - tabletButton.transform.localScale.y));

        flashlightButton = GameObject.Find("Canvas/FlashlightButton").GetComponent<Button>();
        flashlightButton.transform.localScale = new Vector3(Screen.height / 10.0f, Screen.height / 10.0f, 0);
        // The same rule on both axes places this button toward the bottom-left corner; the menu
        // button below uses +y to go top-left.
        flashlightButton.transform.localPosition = new Vector3(-(Screen.width / 2.0f - flashlightButton.transform.localScale.x), -(Screen.height / 2.0f - flashlightButton.transform.localScale.y));

        menuButton = GameObject.Find("Canvas/MenuButton").GetComponent<Button>();
        menuButton.transform.localScale = new Vector3(Screen.height / 10.0f, Screen.height / 10.0f, 0);
        menuButton.transform.localPosition = new Vector3(-(Screen.width / 2.0f - menuButton.transform.localScale.x), +(Screen.height / 2.0f - menuButton.transform.localScale.y));


        cctvNextButton = GameObject.Find("Canvas/CCTVNextButton").GetComponent<Button>();
        cctvNextButton.transform.localScale = new Vector3(Screen.height / 10.0f, Screen.height / 10.0f, 0);
        // The offset uses menuButton's x scale, which equals these buttons' own Screen.height /
        // 10.
        cctvNextButton.transform.localPosition = new Vector3(Screen.width / 2.0f - menuButton.transform.localScale.x, 0);


        cctvPrevButton = GameObject.Find("Canvas/CCTVPrevButton").GetComponent<Button>();
        cctvPrevButton.transform.localScale = new Vector3(Screen.height / 10.0f, Screen.height / 10.0f, 0);
        cctvPrevButton.transform.localPosition = new Vector3(-(Screen.width / 2.0f - menuButton.transform.localScale.x), 0);

        // The CCTV arrows stay hidden until CCTVOn.
        cctvNextButton.gameObject.SetActive(false);
        cctvPrevButton.gameObject.SetActive(false);

        isInfraredBreakdown = false;

        monitor = GameObject.Find("Office/computerBone/MonitorPlane").GetComponent<MonitorScript>();

        flashlightIcon = GameObject.Find("OfficeUI/FlashlightIcon");
        flashlightOffIcon = GameObject.Find("OfficeUI/FlashlightOffIcon");
        // Only the normal icon of each pair starts visible.
        flashlightOffIcon.SetActive(false);

        doorIcon = GameObject.Find("OfficeUI/DoorIcon");
        doorOffIcon = GameObject.Find("OfficeUI/DoorOffIcon");
        doorOffIcon.SetActive(false);

        alarmIcon = GameObject.Find("OfficeUI/AlarmIcon");
        alarmOffIcon = GameObject.Find("OfficeUI/AlarmOffIcon");
        alarmOffIcon.SetActive(false);

        menuBackStart = GameObject.Find("PlayerAxis/UI/BackStartButton");
        menuQuit = GameObject.Find("PlayerAxis/UI/QuitGameButton");
        menuResume = GameObject.Find("PlayerAxis/UI/ResumeButton");

        nightVision = GameObject.Find("Canvas/NightVision");
        nightVision.transform.localScale = new Vector3(Screen.width, Screen.height, 0);
        hurt = GameObject.Find("Canvas/Hurt");
        hurt.SetActive(false);

        menuBackground = GameObject.Find("PlayerAxis/UI/MenuBackground");

        nightVision.SetActive(false);
        menuBackground.SetActive(false);

        isHurt = false;

        // Menu buttons start hidden; ShowMenuButton brings them back.
        HideMenuButton();
    }//Awake()

    /// <summary>
    /// The monitor records the break before its new state is passed to AudioScript.SetHurtStep. The
    /// Start loop picks up isHurt within about a second and hides the overlay two seconds after
    /// that.
    /// </summary>
    static public void AddBroken() {
        monitor.AddBroken();
        AudioScript.SetHurtStep(monitor.GetBrokenState());
        isHurt = true;
        hurt.SetActive(true);
        AudioScript.PlayManScream();
        AudioScript.PlayHurt();

        PlayerInfo2.PlayPlayerShake();
    }

    static public void MonitorFixAll() {
        monitor.FixAll();
    }

    /// <summary>
    /// After each call exactly one icon of the pair is active; the alarm and door setters follow
    /// the same rule.
    /// </summary>
    static public void SetFlashlightBreakdown(bool bl) {
        if (bl) {
            flashlightIcon.SetActive(false);
            flashlightOffIcon.SetActive(true);
        }
        else {
            flashlightIcon.SetActive(true);
            flashlightOffIcon.SetActive(false);
        }
    }

    static public void SetAlarmBreakdown(bool bl) {
        if (bl) {
            alarmIcon.SetActive(false);
            alarmOffIcon.SetActive(true);
        }
        else {
            alarmIcon.SetActive(true);
            alarmOffIcon.SetActive(false);
        }
    }

    static public void SetDoorBreakdown(bool bl) {
        if (bl) {
            doorIcon.SetActive(false);
            doorOffIcon.SetActive(true);
        }
        else {
            doorIcon.SetActive(true);
            doorOffIcon.SetActive(false);
        }
    }

    static public void UpdateFPS() {
    }

    /// <summary>
    /// Passing false only clears the flag; it does not turn the infrared ray or night vision back
    /// on.
    /// </summary>
    static public void SetInfraredRayBreakdown(bool bl) {
        isInfraredBreakdown = bl;

        if (isInfraredBreakdown) {
            PlayerInfo2.InfraredRayOff();
            NightVisionOff();
        }
    }

    static public bool IsInfraredRayBreakdown() {
        return isInfraredBreakdown;
    }

    static public void ShowZombieSurprise() {
        zombieSurprise.SetOn(true);
        AudioScript.PlayScreaming();
        AudioScript.PlayManScream();
    }
    static public void ShowSpiderSurprise(bool bl) {
        spiderSurprise.SetOn(bl);
    }
    static public void ShowSkeletonSurprise(bool bl) {
        skeletonSurprise.SetOn(bl);
    }
    static public void ShowElevatorSurprise(bool bl) {
        elevatorSurprise.SetOn(bl);
    }

    static public void HideMenuButton() {
        menuBackStart.SetActive(false);
        menuQuit.SetActive(false);
        menuResume.SetActive(false);
    }

    static public void ShowMenuButton() {
        menuBackStart.SetActive(true);
        menuQuit.SetActive(true);
        menuResume.SetActive(true);
    }

    static public void BatteryOut() {
        monitor.SetState(3);
    }

    static public void BatteryWasteZero() {
        BatteryScript2.BatteryWasteZero();
    }

    static public void IncreaseBatteryWasteOneStep() {
        BatteryScript2.IncreaseBatteryWasteOneStep();
    }

    static public void IncreaseBatteryWaste() {
        BatteryScript2.IncreaseWasteSpeed();
    }

    static public void DecreaseBatteryWaste() {
        BatteryScript2.DecreaseWasteSpeed();
    }

    static public void NightVisionOn() {
        // The activeSelf guard makes repeated calls add the two waste steps only once, which keeps
        // them matched to NightVisionOff's two decreases.
        if (!nightVision.activeSelf) {
            nightVision.SetActive(true);
            for (int i = 0; i < 2; ++i) {
                BatteryScript2.IncreaseWasteSpeed();
            }
        }
    }

    static public void NightVisionOff() {
        if (nightVision.activeSelf) {
            nightVision.SetActive(false);
            for (int i = 0; i < 2; ++i) {
                BatteryScript2.DecreaseWasteSpeed();
            }
        }
    }

    static public void ShowYouWin() { }
    static public void ShowGameOver() { }

    static public int GetCurrentCCTVNum() {
        return CCTVUI.GetCurrentCCTVNum();
    }

    static public int GetBatteryPer() {
        return BatteryScript2.GetBatteryPer();
    }

    static public void IncreaseBatteryWasteSpeed() {
        BatteryScript2.IncreaseWasteSpeed();
    }
    static public void DecreaseBatteryWasteSpeed() {
        BatteryScript2.DecreaseWasteSpeed();
    }

    /// <summary>
    /// Each call adds two waste steps with no guard, so CCTVOn and CCTVOff need to be called in
    /// pairs to leave the rate unchanged.
    /// </summary>
    static public void CCTVOn() {
        cctvNextButton.gameObject.SetActive(true);
        cctvPrevButton.gameObject.SetActive(true);
        CCTVUI.CCTVOn();
        BatteryScript2.IncreaseWasteSpeed();
        BatteryScript2.IncreaseWasteSpeed();
    }
    static public void CCTVOff() {
        cctvNextButton.gameObject.SetActive(false);
        cctvPrevButton.gameObject.SetActive(false);
        CCTVUI.CCTVOff();
        BatteryScript2.DecreaseWasteSpeed();
        BatteryScript2.DecreaseWasteSpeed();
    }

    static public void IncreaseCCTVNumber() {
        CCTVUI.IncreaseCCTVNumber();
    }
    static public void DecreaseCCTVNumber() {
        CCTVUI.DecreaseCCTVNumber();
    }

    IEnumerator Start() {
        while (true) {
            yield return new WaitForSeconds(1f);
            UpdateFPS();

            // Several AddBroken calls within one second set isHurt once and so start a single
            // ManHurt.
            if (isHurt) {
                isHurt = false;
                StartCoroutine(ManHurt());
            }
        }
    }//Start()

    /// <summary>
    /// Waits two seconds, then hides the hurt overlay.
    /// </summary>
    public IEnumerator ManHurt() {
        yield return new WaitForSeconds(2);
        hurt.gameObject.SetActive(false);
    }
}//UIManager
