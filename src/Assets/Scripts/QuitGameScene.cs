using UnityEngine;
using UnityEngine.UI;

public class QuitGameScene : MonoBehaviour {

    /// <summary>
    /// 0 = fading in, 1 = idle, 2 = fading to black and quitting.
    /// </summary>
    private int fadeStep = 0;

    public RawImage tex;
	
	public float fadeSpeed = 5f;
	
	void Awake ()
	{
		// Scaled to the screen size so the fade image covers the whole view.
		tex.rectTransform.localScale = new Vector2(Screen.width, Screen.height);
	}
	
	
	void Update ()
	{
        if(fadeStep == 0){
            StartScene();
        }
        else if(fadeStep == 1){
		    showTimeScene();
		}
        else if(fadeStep == 2){
		    EndScene();
		}
	}
	
	void FadeToClear ()
	{
		// Lerp by a fraction each frame only approaches the target, so the callers stop at the
		// 0.05 and 0.95 alpha thresholds.
		tex.color = Color.Lerp(tex.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	void FadeToBlack ()
	{
		tex.color = Color.Lerp(tex.color, Color.black, fadeSpeed * Time.deltaTime);
	}
	
	void IncreaseFadeStep()
	{
	    fadeStep++;
	}
	
	void StartScene ()
	{
		// Fade the texture to clear.
		FadeToClear();
		
		// If the texture is almost clear...
		if(tex.color.a <= 0.05f)
		{
			// ... set the colour to clear and disable the image.
			tex.color = Color.clear;
			// The image is disabled once clear.
			tex.enabled = false;

            fadeStep = 1;
		}
	}
	
	void showTimeScene ()
	{
	
	}

	
	public void EndScene ()
	{
		// Sets step 2 so Update keeps calling this every frame until the screen is black and the
		// application quits.
		fadeStep = 2;
		// Make sure the texture is enabled.
		tex.enabled = true;
		
		// Start fading towards black.
		FadeToBlack();
		
		// If the screen is almost black...
		if(tex.color.a > 0.95f)
		{
			tex.color = Color.black;
			
			// ... quit the application.
			Application.Quit();
		}
	}
}
