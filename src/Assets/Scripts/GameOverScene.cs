/*
 * Plays the game-over clip loaded from Resources at Sounds/gameOver2 and spins the object named
 * Axis 0.2 degrees per frame. Scene 1 loads ten seconds after Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameOverScene : MonoBehaviour {
    private static AudioSource gameOverAudio;
    private static AudioClip gameOverClip;

    private static GameObject axis;
	
	/// <summary>
	/// The audio setup happens in Awake so the source exists before the Start coroutine plays it.
	/// </summary>
	void Awake () {
        gameOverClip = Resources.Load ("Sounds/gameOver2") as AudioClip;
        gameOverAudio = this.gameObject.AddComponent<AudioSource>();
        gameOverAudio.loop = false;
        gameOverAudio.playOnAwake = false;
        gameOverAudio.clip = gameOverClip;

        axis = GameObject.Find ("Axis");

    }
	
	IEnumerator Start () {
        gameOverAudio.Play ();
        
        yield return new WaitForSeconds(10.0f);

        Application.LoadLevel (1);
	}
	
	void Update () {
        axis.transform.Rotate(0, 0.2f, 0);
	}
}
