/*
 * Runs the win screen on a fixed timeline. Awake loads two clips, adds two AudioSources to this
 * object and finds the "Me" object and the credit image. Start then hides the credit, plays the
 * alarm clip, shows the credit with a popup sound after 5 seconds, and loads scene index 1 after
 * 15 more. Start relies on Awake having filled the static fields first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class YouWinScene : MonoBehaviour {
    private static RawImage youWin;
    private static RawImage endingCredit;

    private static AudioSource youWinAudio;
    private static AudioClip youWinClip;

    private static AudioSource popup;
    private static AudioClip popupClip;

    private static GameObject me;

	void Awake () {
        youWinClip = Resources.Load("Sounds/morningAlarm") as AudioClip;
        popupClip = Resources.Load("Sounds/popup") as AudioClip;
        me = GameObject.Find("Me");
        endingCredit = GameObject.Find("OVRPlayerController/OVRCameraRig/TrackingSpace/CenterEyeAnchor/OVRTrackerBounds/Canvas/EndingCredit").GetComponent<RawImage>();

        youWinAudio = gameObject.AddComponent<AudioSource>();
        youWinAudio.loop = false;
        youWinAudio.playOnAwake = false;
        youWinAudio.clip = youWinClip;

        popup = gameObject.AddComponent<AudioSource>();
        popup.loop = false;
        popup.playOnAwake = false;
        popup.clip = popupClip;
    }

    IEnumerator Start()
    {
        endingCredit.gameObject.SetActive(false);
        
        youWinAudio.Play();

        yield return new WaitForSeconds(5f);

        popup.Play();
        endingCredit.gameObject.SetActive(true);

        yield return new WaitForSeconds(15f);   // 15초 대기모드.
        Application.LoadLevel(1);
    }

    void Update()
    {
        Vector3 targetPos = me.transform.position;
        // The target is always 10 units further along -x than the current position, so the lerp
        // gives a steady drift of about 10 × 0.13 = 1.3 units per second (at 60 fps, 0.0217 units
        // a frame).
        targetPos.x -= 10.0f;

        me.transform.position = Vector3.Lerp(me.transform.position, targetPos, Time.deltaTime * 0.13f);
    }
}
