/*
 * Handles the player's CCTV tablet. Space toggles between the origin view and the camera at
 * CCTVPosArr[9*floor+slot]. A/D step the slot (0–8) and Q/E the floor (0–2), both wrapping, and
 * W/S zoom the field of view between 10 and 60. Raising the tablet adds two steps of battery
 * drain. Lowering it, by key or by GhostControl's GhostMoveTime message, removes both steps and
 * resets the view to camera 2-5.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerInfo : MonoBehaviour {

	private bool isDrunken = false;
	private bool isTabletOn = false;
	private int CCTVPos;
	private int CCTVFloor;
	private int currentCCTVNum;
	
	public GameObject originPos;
	public GameObject[] CCTVPosArr;
	
	public AudioSource putOnTabletSound;
	public AudioSource spacebarPressSound;
	
	public Camera playerCamera;
	public GameObject playerCam;
	public AudioSource zoomSound;
    public Text CCTVText;
	
	// Use this for initialization
	void Start () {
	    // Slot 4 on floor 1 is index 13 in CCTVPosArr, and the label is shown 1-based, so it reads
	    // 2-5.
	    CCTVPos = 4;
	    CCTVFloor = 1;
        CCTVText.text = (CCTVFloor+1).ToString() + "-" + (CCTVPos+1).ToString();
        CCTVText.enabled = false;
        CCTVText.rectTransform.localPosition = new Vector2(0, Screen.height * 0.4f);
	}
	
	public GameObject getCCTVPos(int num){
		return CCTVPosArr[num];
	}
	
	/// <summary>
	/// Passing slot 8 wraps to slot 0 on the next floor, and passing floor 2 returns to floor 0, so
	/// D walks through all 27 cameras in order; e.g. floor 2, slot 8 goes to floor 0, slot 0.
	/// </summary>
	public void IncreaseCCTVPos()
	{
		CCTVPos++;
		if(CCTVPos >= 9){
			CCTVPos = 0;
			IncreaseCCTVFloor();
		}
	}
	
	public void IncreaseCCTVFloor()
	{
		CCTVFloor++;
		if(CCTVFloor >= 3){
			CCTVFloor = 0;
		}
	}
	
	public void DecreaseCCTVPos()
	{
		CCTVPos--;
		if(CCTVPos < 0){
			CCTVPos = 8;
			DecreaseCCTVFloor();
		}
	}
	
	public void DecreaseCCTVFloor()
	{
		CCTVFloor--;
		if(CCTVFloor < 0){
			CCTVFloor = 2;
		}
	}
	
	public void GhostMoveTime()
	{
	    // The guard keeps the drain balanced: the two decreases run only when the tablet was up
	    // and had added two increases.
	    if(isTabletOn){
			isTabletOn = false;
			transform.localPosition = originPos.transform.localPosition;
			BatteryScript.DecreaseWasteSpeed();
            BatteryScript.DecreaseWasteSpeed();
			CCTVPos = 4;
			CCTVFloor = 1;
			CCTVText.text = (CCTVFloor+1).ToString() + "-" + (CCTVPos+1).ToString();
			CCTVText.enabled = false;
            playerCamera.fieldOfView = 60;
			putOnTabletSound.Play();
	    }
	}
	
	// Update is called once per frame
	void Update () {
		// The zoom sound starts and stops on key edges, while the field of view itself changes on
		// held keys further down.
		if(isTabletOn && (Input.GetKeyDown(KeyCode.W)||Input.GetKeyDown(KeyCode.S))){
			zoomSound.Play();
		}
		else if(isTabletOn && (Input.GetKeyUp(KeyCode.W)||Input.GetKeyUp(KeyCode.S))){
			zoomSound.Stop();
		}
	
		// Returning after the toggle skips the camera keys for this frame, so a step pressed
		// together with Space is dropped.
		if(Input.GetKeyDown(KeyCode.Space)){
			isTabletOn = !isTabletOn;
			if(isTabletOn){
				transform.localPosition = CCTVPosArr[9*CCTVFloor+CCTVPos].transform.localPosition;
				BatteryScript.IncreaseWasteSpeed();
                BatteryScript.IncreaseWasteSpeed();
				playerCamera.fieldOfView = 60;
                CCTVText.enabled = true;
			}
			else{
				transform.localPosition = originPos.transform.localPosition;
				BatteryScript.DecreaseWasteSpeed();
                BatteryScript.DecreaseWasteSpeed();
				CCTVPos = 4;
				CCTVFloor = 1;
			    CCTVText.text = (CCTVFloor+1).ToString() + "-" + (CCTVPos+1).ToString();
			    CCTVText.enabled = false;
                playerCamera.fieldOfView = 60;
			}
			putOnTabletSound.Play();
			return;
		}
		
		if(isTabletOn && Input.GetKeyDown(KeyCode.D)){
			spacebarPressSound.Play();
			IncreaseCCTVPos();
			transform.localPosition = CCTVPosArr[9*CCTVFloor+CCTVPos].transform.localPosition;
				
			CCTVText.text = (CCTVFloor+1).ToString() + "-" + (CCTVPos+1).ToString();
		}
		
		else if(isTabletOn && Input.GetKeyDown(KeyCode.A)){
			spacebarPressSound.Play();
			DecreaseCCTVPos();
			transform.localPosition = CCTVPosArr[9*CCTVFloor+CCTVPos].transform.localPosition;
				
			CCTVText.text = (CCTVFloor+1).ToString() + "-" + (CCTVPos+1).ToString();
		}
		
		else if(isTabletOn && Input.GetKeyDown(KeyCode.Q)){
			spacebarPressSound.Play();
			DecreaseCCTVFloor();
			transform.localPosition = CCTVPosArr[9*CCTVFloor+CCTVPos].transform.localPosition;
				
			CCTVText.text = (CCTVFloor+1).ToString() + "-" + (CCTVPos+1).ToString();
		}
		
		else if(isTabletOn && Input.GetKeyDown(KeyCode.E)){
			spacebarPressSound.Play();
			IncreaseCCTVFloor();
			transform.localPosition = CCTVPosArr[9*CCTVFloor+CCTVPos].transform.localPosition;
				
			CCTVText.text = (CCTVFloor+1).ToString() + "-" + (CCTVPos+1).ToString();
		}
		
	    else if(isTabletOn && Input.GetKey(KeyCode.W)){
			if(playerCamera.fieldOfView > 10f){
			    playerCamera.fieldOfView -= 0.5f;
			}
		}
		
		else if(isTabletOn && Input.GetKey(KeyCode.S)){
			if(playerCamera.fieldOfView < 60f){
			    playerCamera.fieldOfView += 0.5f;
			}
		}
	}
}
