/*
 * Fades the overlay out, then holds at fadeStep 1, which does nothing, until IncreaseFadeStep
 * moves it to 2. Step 2 fades to black and loads scene index 2, or quits after setQuitGameButton.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class StartSceneFade : MonoBehaviour
{
    public RawImage tex;
    public float fadeSpeed = 5f;
    int fadeStep;
    private bool isStartButton = true;

    void Awake()
    {
        // Keeps the cursor visible and inside the window for the mouse-driven menu.
        Cursor.lockState = CursorLockMode.Confined;
            Cursor.visible = true;
        tex.rectTransform.localScale = new Vector2(Screen.width, Screen.height);
    }
    void Update()
    {
        if (fadeStep == 0)
            StartScene();
        else if (fadeStep == 1)
            showTimeScene();
        else if (fadeStep == 2)
            EndScene();
    }

    private void FadeToClear()
    {
        tex.color = Color.Lerp(tex.color, Color.clear, fadeSpeed * Time.deltaTime);
    }
    private void FadeToBlack()
    {
        tex.color = Color.Lerp(tex.color, Color.black, fadeSpeed * Time.deltaTime);
    }
    public void IncreaseFadeStep()
    {
        fadeStep++;
    }
    /// <summary>
    /// Private, so it is reachable only by name, as through SendMessage. It switches EndScene from
    /// loading to quitting.
    /// </summary>
    void setQuitGameButton()
    {
        isStartButton = false;
        IncreaseFadeStep();
    }
    
    private void StartScene()
    {
        FadeToClear();

        if (tex.color.a <= 0.05f)
        {
            tex.color = Color.clear;
            tex.enabled = false;
            fadeStep = 1;
        }
    }
    private void showTimeScene()
    {
    }
    IEnumerator ShowManual()
    {
        yield return new WaitForSeconds(4f);
        yield return new WaitForSeconds(4f);
    }
    public void EndScene()
    {
        tex.enabled = true;
        FadeToBlack();
        if (tex.color.a > 0.95f)
        {
            tex.color = Color.black;
            if (isStartButton)
                Application.LoadLevel(2);
            else
                Application.Quit();
            // Step 3 matches no branch in Update, so the load or quit is requested once.
            fadeStep = 3;
        }
    }
}
