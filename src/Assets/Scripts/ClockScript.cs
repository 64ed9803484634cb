/*
 * Runs the clock from elapsed real seconds. Every 80 seconds it advances gameHour and plays the
 * cuckoo sound, and at the 240- and 400-second marks it shortens the ghost move interval to 30 and
 * then 20 seconds. At 480 seconds, unless GhostControl has flagged a game over, it plays the win
 * sound and shows the win image, then loads scene 1 five seconds later. The hands ease toward
 * angles derived from the same elapsed time.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClockScript : MonoBehaviour {

    public RawImage clockFrame;
	public GameObject clockHourPivot;
	public GameObject clockMinutePivot;
	
	public int gameHour;
	public int gameMinute;
	
	public AudioSource cuckoo;
	
	private float min = 0.0f;
	private bool isExactTime = false;

    public AudioSource youWinSound;
    public RawImage youWinImage;
    public bool isYouWin;
	
	// Use this for initialization
	void Start () {
		clockFrame.rectTransform.localPosition = new Vector2(Screen.width/2 - 50, Screen.height/2 - 50);
		clockHourPivot.transform.localPosition = new Vector2(Screen.width/2 - 50, Screen.height/2 - 50);
		clockMinutePivot.transform.localPosition = new Vector2(Screen.width / 2 - 50, Screen.height / 2 - 50);

        youWinImage.rectTransform.localScale = new Vector2(Screen.width, Screen.height);
        youWinImage.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	}
	
	// Update is called once per frame
	void Update () {
        // Despite its name, min holds elapsed seconds; 480 of them end the run.
        min += Time.deltaTime;

        // The branches run from the latest threshold to the earliest, so only the highest one
        // reached is checked. The gameHour tests make each hour change fire once, even though its
        // branch stays true for many frames.
        if(min >= 480 && GhostControl.isGameOver == false)
        {
			if(isYouWin == false)
			{
				youWinSound.Play();
				youWinImage.color = new Color(255.0f, 255.0f, 255.0f, 255.0f);
                isYouWin = true;
			}
            else if(min >= 485)
                Application.LoadLevel(1);
        }
        else if (min >= 400.0f)
        {
            if (gameHour == 4)
            {
                gameHour = 5;
				cuckoo.Play();
				GhostControl.SetGhostMoveInterval(20);
            }
        }
        else if (min >= 320.0f)
        {
            if (gameHour == 3)
            {
                gameHour = 4;
				cuckoo.Play();
            }

        }
        else if (min >= 240.0f)
        {
            if (gameHour == 2)
            {
                gameHour = 3;
				GhostControl.SetGhostMoveInterval(30);
				cuckoo.Play();
            }

        }
        else if (min >= 160.0f)
        {
            if (gameHour == 1)
            {
                gameHour = 2;
				cuckoo.Play();
            }

        }
        else if (min >= 80.0f)
        {
            if (gameHour == 0)
            {
                gameHour = 1;
				cuckoo.Play();
            }
        }

        // The minute hand turns 4.5 degrees per second, one full turn per 80-second hour, and the
        // hour hand turns 0.375 degrees per second, or 30 degrees per hour. A Slerp factor of
        // 2*deltaTime makes each hand ease toward its target rather than snap.
        clockMinutePivot.transform.localRotation = Quaternion.Slerp(
			clockMinutePivot.transform.localRotation, 
			Quaternion.Euler(0, 0, -min*4.5f),
			2.0f*Time.deltaTime);
			
		clockHourPivot.transform.localRotation = Quaternion.Slerp(
			clockHourPivot.transform.localRotation, 
			Quaternion.Euler(0, 0, -min*0.375f),
			2.0f*Time.deltaTime);
	}
}
