/*
 * Lowers a ghost head from above in steps on a timer and lifts it back while the player watches.
 * Start records the open and closed heights, then loops forever: it waits a level-dependent random
 * time and drops openPos a bit lower each round. Update eases the head toward closePos while
 * watched and toward openPos otherwise. WatchTrue restores the starting height and resets the
 * round counter.
 */
using UnityEngine;
using System.Collections;

public class TopGhost : MonoBehaviour {
    public GameObject head;
    private bool isWatch;

    private Vector3 openPos;
    private Vector3 closePos;
    private Vector3 originalOpenPos;

    private int countdown;
    private int moveInterval;

    public void SetWatch(bool bl) {
        isWatch = bl;
    }

    public void WatchTrue() {
        isWatch = true;
        openPos = originalOpenPos;
        AudioScript.StopTopGhostLaugh();
        countdown = 0;
    }

    public void WatchFalse() {
        isWatch = false;
    }

    IEnumerator Start() {
        isWatch = false;
        countdown = 0;
        openPos = head.transform.position;
        originalOpenPos = openPos;
        closePos = openPos;
        closePos.y += 5f;

        switch (GlobalScript.GetGameLevel()) {
            case 0: {
                    moveInterval = 30;
                    break;
                }

            case 1: {
                    moveInterval = 60;
                    break;
                }
            case 2: {
                    moveInterval = 80;
                    break;
                }
        }

        while (true) {
            // Random.Range with ints excludes the maximum, so level 0 waits 30 to 44 seconds; a
            // level outside 0–2 leaves moveInterval at 0.
            int rand = Random.Range(moveInterval, moveInterval + 15);
            yield return new WaitForSeconds(rand);

            isWatch = false;

            // Each round closes 6% of the vertical gap to the origin: a gap of 10 drops 0.6, then
            // 0.564.
            float dist = Mathf.Abs(GameManager.GetOriginPos().y - openPos.y) * 0.06f;

            openPos.y -= dist;

            ++countdown;

            // The laugh plays from the second drop onward without an intervening WatchTrue.
            if (countdown > 1) {
                AudioScript.PlayTopGhostLaugh();
            }
        }
    }//Start()

    void Update() {
        if (isWatch) {
            head.transform.position = Vector3.Lerp(head.transform.position, closePos, Time.deltaTime * 2.0f);
        }
        else {
            head.transform.position = Vector3.Lerp(head.transform.position, openPos, Time.deltaTime * 2.0f);
        }
    }
}
