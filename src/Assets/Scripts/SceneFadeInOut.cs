/*
 * Splash sequence driven by fadeStep: 0 fades the overlay to clear, 1 counts down showTimeSec, 2
 * fades to black and loads scene index 1, and 3 leaves Update idle.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneFadeInOut : MonoBehaviour
{
    public RawImage tex;
    public float fadeSpeed = 5f;
    public float showTimeSec = 3f;
    int fadeStep;

    void Awake()
    {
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
        // With fadeSpeed 5 at 60 fps, about 8% of the gap closes per frame, so alpha falls from 1
        // to 0.05 in about 35 frames.
        tex.color = Color.Lerp(tex.color, Color.clear, fadeSpeed * Time.deltaTime);
    }
    private void FadeToBlack()
    {
        tex.color = Color.Lerp(tex.color, Color.black, fadeSpeed * Time.deltaTime);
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
        showTimeSec -= Time.deltaTime;

        if (showTimeSec <= 0.0f)
            fadeStep = 2;
    }
    public void EndScene()
    {
        tex.enabled = true;
        FadeToBlack();
        if (tex.color.a > 0.95f)
        {
            tex.color = Color.black;
            // Step 3 keeps later frames from requesting the load again.
            Application.LoadLevel(1);
            fadeStep = 3;
        }
    }
}
