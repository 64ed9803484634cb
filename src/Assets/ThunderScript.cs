/*
 * Coroutine for a lightning flash: it shows whiteWindow and the light for 0.3 seconds, then hides
 * both, and it must be run through StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public class ThunderScript : MonoBehaviour {
    public GameObject whiteWindow;
    public Light light;

    public IEnumerator Flick() {
        whiteWindow.SetActive(true);
        light.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);

        whiteWindow.SetActive(false);

        light.gameObject.SetActive(false);
    }
}
