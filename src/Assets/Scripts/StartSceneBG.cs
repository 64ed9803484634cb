/*
 * Drives the start menu. Each frame a ray from the mouse picks a tagged object, and a click calls
 * the matching Press method, which shows and hides button groups for the main menu, level choice,
 * credits and a paged manual. Choosing a level stores it in GlobalScript and opens a door. A timed
 * coroutine then closes the door and sends IncreaseFadeStep to this GameObject so a fade component
 * can end the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartSceneBG: MonoBehaviour {

	public GameObject startGameButton;
	public GameObject quitGameButton;
	public GameObject creditButton;
	public GameObject highButton;
	public GameObject middleButton;
	public GameObject lowButton;
	public GameObject returnButton;
	public GameObject manualButton;
	public GameObject nextButton;
	public GameObject prevButton;
	public RawImage creditImage;

	public GameObject storyboard;
	public Texture texture;
	public GameObject title;
	public GameObject leapmotionManual;
	public RawImage gameDescription;

	public AudioSource bgm;
	public AudioSource buttonPress;

	public Camera cam;
	public GameObject baby;

	public GameObject[] pages;
	int pageNum;

	public AudioSource doorSound;
	public RotateDoor storybard2;

	int myX;
	int myY;
	RaycastHit hit;

	private bool isUsePressed;
	// Use this for initialization
	void Start()
	{
		myX = Screen.width / 2;
		myY = Screen.height / 2;
		pageNum = 0;
		isUsePressed = false;
	}
	/// <summary>
	/// Raises isUsePressed, and ReturnUsePressed clears it 0.3 seconds later. Repeated calls start
	/// overlapping coroutines, and the first one to finish clears the flag.
	/// </summary>
	public void SetUsePressed()
	{
		isUsePressed = true;
		StartCoroutine(ReturnUsePressed());
	}
	public IEnumerator ReturnUsePressed()
	{
		yield return new WaitForSeconds(0.3f);
		isUsePressed = false;
	}
	public void PressStartButton()
	{
		manualButton.gameObject.SetActive(false);
		startGameButton.gameObject.SetActive(false);
		quitGameButton.gameObject.SetActive(false);
		creditButton.gameObject.SetActive(false);
		PlayButtonPressSound();
		highButton.gameObject.SetActive(true);
		middleButton.gameObject.SetActive(true);
		lowButton.gameObject.SetActive(true);
		returnButton.gameObject.SetActive(true);
	}
	/// <summary>
	/// Hard maps to level 0, normal to 1 and easy to 2.
	/// </summary>
	public void PressHighLevel()
	{
		GlobalScript.SetGameLevel(0);
		PressLevelButton();
	}
	public void PressMiddleLevel()
	{
		GlobalScript.SetGameLevel(1);
		PressLevelButton();
	}
	public void PressLowLevel()
	{
		GlobalScript.SetGameLevel(2);
		PressLevelButton();
	}
	/// <summary>
	/// Hides the level buttons at once; inactive objects are not hit by the raycast, so no second
	/// level can be picked during the wait.
	/// </summary>
	public void PressLevelButton()
	{
		PlayButtonPressSound();
		doorSound.Play();
		StartCoroutine(ShowGameManual());
		highButton.gameObject.SetActive(false);
		middleButton.gameObject.SetActive(false);
		lowButton.gameObject.SetActive(false);
		title.gameObject.SetActive(false);
		storybard2.SetOpened(true);
		returnButton.gameObject.SetActive(false);
	}
	public void PlayButtonPressSound()
	{
		buttonPress.Play();
	}
	/// <summary>
	/// Runs this timeline after a level is chosen: at 5 s the baby appears and the door closes with
	/// a sound, and at 7 s IncreaseFadeStep is sent. SendMessage reaches every component on this
	/// GameObject that has that method and logs an error if none has it.
	/// </summary>
	IEnumerator ShowGameManual()
	{
		yield return new WaitForSeconds(5f);
		baby.SetActive(true);

		storybard2.SetOpened(false);
		doorSound.Play();

		yield return new WaitForSeconds(2f);
		gameObject.SendMessage("IncreaseFadeStep");
	}
	public void PressCreditButton()
	{
		PlayButtonPressSound();
		startGameButton.gameObject.SetActive(false);
		quitGameButton.gameObject.SetActive(false);
		creditButton.gameObject.SetActive(false);
		title.gameObject.SetActive(false);

		creditImage.gameObject.SetActive(true);
		returnButton.gameObject.SetActive(true);
		manualButton.gameObject.SetActive(false);
	}
	/// <summary>
	/// Resets every group to the main menu and hides all manual pages. pageNum is kept, so
	/// reopening the manual shows the last page viewed.
	/// </summary>
	public void PressReturnButton()
	{
		PlayButtonPressSound();

		startGameButton.gameObject.SetActive(true);
		quitGameButton.gameObject.SetActive(true);
		creditButton.gameObject.SetActive(true);
		title.gameObject.SetActive(true);

		creditImage.gameObject.SetActive(false);
		returnButton.gameObject.SetActive(false);

		highButton.gameObject.SetActive(false);
		middleButton.gameObject.SetActive(false);
		lowButton.gameObject.SetActive(false);

		manualButton.gameObject.SetActive(true);
		prevButton.gameObject.SetActive(false);
		nextButton.gameObject.SetActive(false);
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].SetActive(false);
		}
	}
	public void PressManualButton()
	{
		PlayButtonPressSound();
		startGameButton.gameObject.SetActive(false);
		quitGameButton.gameObject.SetActive(false);
		creditButton.gameObject.SetActive(false);
		title.gameObject.SetActive(false);

		returnButton.gameObject.SetActive(true);
		prevButton.gameObject.SetActive(true);
		nextButton.gameObject.SetActive(true);
		manualButton.gameObject.SetActive(false);

		AdjustPage();
	}
	/// <summary>
	/// Hides every page, then shows only pages[pageNum], which must exist.
	/// </summary>
	public void AdjustPage()
	{
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].SetActive(false);
		}
		pages[pageNum].SetActive(true);
	}
	public void PressNextButton()
	{
		PlayButtonPressSound();
		// Keeps pageNum within 0 to 12, so pages needs at least 13 entries.
		if (pageNum != 12)
			pageNum++;
		AdjustPage();
	}
	public void PressPrevButton()
	{
		PlayButtonPressSound();
		if (pageNum != 0)
			pageNum--;
		AdjustPage();
	}

	// Update is called once per frame
	void Update () {
		// Casts from the camera through the mouse position each frame; only the nearest collider
		// hit is examined.
		Ray ray = cam.ScreenPointToRay(new Vector3(Input.mousePosition.x,
			Input.mousePosition.y, 0));
		if (Physics.Raycast(ray, out hit))
		{
			// GetMouseButtonDown is true only on the frame the button goes down, so a held click
			// acts once. The else-if chain runs at most one action per frame.
			if (hit.transform.gameObject.tag == "NewGame" && Input.GetMouseButtonDown(0))
			{
				PressStartButton();
			}
			else if (hit.transform.gameObject.tag == "Credit" && Input.GetMouseButtonDown(0))
			{
				PressCreditButton();
			}
			else if (hit.transform.gameObject.tag == "Quit" && Input.GetMouseButtonDown(0))
			{
				Application.Quit();
			}
			else if (hit.transform.gameObject.tag == "Hard" && Input.GetMouseButtonDown(0))
			{
				PressHighLevel();
			}
			else if (hit.transform.gameObject.tag == "Normal" && Input.GetMouseButtonDown(0))
			{
				PressMiddleLevel();
			}
			else if (hit.transform.gameObject.tag == "Easy" && Input.GetMouseButtonDown(0))
			{
				PressLowLevel();
			}
			else if (hit.transform.gameObject.tag == "Return" && Input.GetMouseButtonDown(0))
			{
				PressReturnButton();
			}
			else if (hit.transform.gameObject.tag == "Manual" && Input.GetMouseButtonDown(0))
			{
				PressManualButton();
			}
			else if (hit.transform.gameObject.tag == "NextButton" && Input.GetMouseButtonDown(0))
			{
				PressNextButton();
			}
			else if (hit.transform.gameObject.tag == "PrevButton" && Input.GetMouseButtonDown(0))
			{
				PressPrevButton();
			}
		}
	}
}
