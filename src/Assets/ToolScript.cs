/*
 * Keeps static fade settings and dispatches on doNum each frame: 0 does nothing, 1 calls
 * FadeInSystem and 2 calls FadeOutSystem. Awake sets doNum to 0, so no fade branch runs until
 * doNum changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolScript : MonoBehaviour {
    static private RawImage blackScreen;
    static private float fadeSpeed;
    static private int doNum;

    void Awake() {
        fadeSpeed = 1.0f;
        doNum = 0;
    }

    void Update() {
        if (doNum == 0) {
            return;
        }

        switch (doNum) {
            case 1: {
                    FadeInSystem();

                    break;
                }

            case 2: {
                    FadeOutSystem();
                    break;
                }

        }
    }//Update()


    static void FadeInSystem() {

    }


    static void FadeOutSystem() {

    }//FadeOutSystem()

    static public void doFadeIn() {
    }

    static public void doFadeOut() {
    }
}
