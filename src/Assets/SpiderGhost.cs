/*
 * Moves a spider ghost along a fixed sequence of room indices. At each step it teleports the ghost
 * to the matching marker Transform in spiderTfArr and turns it toward that room's CCTV or toward
 * the player origin. Awake gathers the markers and builds three paths, SetPathRandom assigns the
 * active one, and MoveNextRoom advances currentPos through it, wrapping back to the start. Damage
 * counts down health and plays the pain reaction on the first hit; when health runs out, the ghost
 * returns to its first room on a newly assigned path. SetSurpriseTime turns on a per-frame glide
 * toward the player that goes with the surprise animation.
 */
using UnityEngine;
using System.Collections;

public class SpiderGhost : MonoBehaviour {
    private int[] path1; //6 7 1 5 3 2 10
    private int[] path2; //6 7 3 2 10
    private int[] path3; //6 7 3 5 3 2 3 2 10
    /// <summary>
    /// Room markers are indexed by the values stored in the paths. Indices 0–8 are rooms that
    /// MoveNextRoom matches to a CCTV, 9 is InvisibleRoomPos and 10 is the office. The order of the
    /// Add calls defines these indices, so reordering them changes what every path means.
    /// </summary>
    private ArrayList spiderTfArr;

    /// <summary>
    /// Index into currentPath, not a room number; the room is currentPath[currentPos].
    /// </summary>
    private int currentPos;

    private float health;
    private int[] currentPath;
    private bool flashShown;

    private Animation anim;
    private bool isSurpriseTime;

    public ParticleSystem ptc;

    /// <summary>
    /// Set by PlaySound so that the pain sound and animation start only once per run of hits, until
    /// StopSound clears it.
    /// </summary>
    private bool isHitting;

    void Awake() {
        health = 3f;
        anim = gameObject.GetComponentInChildren<Animation>();

        spiderTfArr = new ArrayList();

        spiderTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup1/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup2/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("lobby/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup4/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup5/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup6/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup7/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("Thema4/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("Thema2/SpiderPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("InvisibleRoomPos").GetComponent<Transform>());
        spiderTfArr.Add(GameObject.Find("Office/OfficeSpiderPos").GetComponent<Transform>());


        path1 = new int[7];
        path1[0] = 6;
        path1[1] = 7;
        path1[2] = 1;
        path1[3] = 5;
        path1[4] = 3;
        path1[5] = 2;
        path1[6] = 10;

        path2 = new int[5];
        path2[0] = 6;
        path2[1] = 7;
        path2[2] = 3;
        path2[3] = 2;
        path2[4] = 10;

        path3 = new int[9];
        path3[0] = 6;
        path3[1] = 7;
        path3[2] = 3;
        path3[3] = 5;
        path3[4] = 3;
        path3[5] = 2;
        path3[6] = 3;
        path3[7] = 2;
        path3[8] = 10;
        

        SetPathRandom();
        currentPos = 0;

        flashShown = false;

        isSurpriseTime = false;

        isHitting = false;
    }

    /// <summary>
    /// True only when the current path entry is 10, the office marker.
    /// </summary>
    public bool IsSpiderInTheOffice() {
        if (currentPath[currentPos] == 10) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The discover sound plays only on the first flash after spawn or after a reset in Damage,
    /// which clears flashShown.
    /// </summary>
    public void FlashShot() {
        if (!flashShown) {
            flashShown = true;

            AudioScript.PlayDiscover();
        }
    }//FlashShot()

    public void SetPathRandom() {
        int rand = Random.Range(0, 87);

        rand = rand % 3;

        rand = 0;

        // Maps 0, 1 and 2 to path1, path2 and path3; currentPath refers to the same array, so the
        // path is not copied.
        switch (rand) {
            case 0: {
                    currentPath = path1;
                    break;
                }
            case 1: {
                    currentPath = path2;
                    break;
                }
            case 2: {
                    currentPath = path3;
                    break;
                }
            default:
                break;
        }//switch(rand)
    }//SetPathRandom()

    /// <summary>
    /// health starts at 3 and a reset needs it strictly below zero, so three hits of 1 leave it at
    /// 0 and only a fourth hit triggers the reset.
    /// </summary>
    public void Damage(float fl) {
        health -= fl;
        PlaySound();

        if (health < 0) {
            // StopSound clears the hit latch and returns to the stand animation before the ghost
            // is moved.
            StopSound();

            health = 3f;
            currentPos = 0;

            SetPathRandom();

            // Every path starts at 6, so after a reset the ghost reappears at the NormalRoomGroup7
            // marker.
            Transform tf = spiderTfArr[currentPath[currentPos]] as Transform;
            transform.position = tf.position;

            flashShown = false;
        }
    }//Damage()

    public void ComeBackHome() {

        // Resets to the start of the path without touching health or flashShown, and faces the
        // start room's CCTV.
        currentPos = 0;
        Transform tf = spiderTfArr[currentPath[currentPos]] as Transform;
        transform.position = tf.position;
        transform.LookAt(EnvMeshScript.GetCCTVTransform(currentPath[currentPos]).position);
    }

    public void MoveNextRoom() {
        // Setting maxParticles to 0 stops ptc from showing particles while the ghost moves.
        ptc.maxParticles = 0;

        ++currentPos;

        // Wraps after the last entry. With path1 (length 7), moving on from index 6 (the office,
        // 10) sets currentPos to 0, and the ghost reappears in room 6.
        if (currentPos == currentPath.Length) {
            currentPos = 0;
        }

        Transform tf = spiderTfArr[currentPath[currentPos]] as Transform;
        transform.position = tf.position;

        // Rooms 0–8 turn toward that room's CCTV and the office turns toward the player origin; 9
        // or any other value keeps the previous facing.
        switch (currentPath[currentPos]) {

            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8: {
                    transform.LookAt(EnvMeshScript.GetCCTVTransform(currentPath[currentPos]).position);
                    break;
                }

            case 10: {
                    transform.LookAt(GameManager.GetOriginPos());

                    break;
                }

            default:
                break;
        }//switch(currentPath[currentPos])
    }//MoveNextRoom()

    public void PlaySound() {
        if (!isHitting) {
            AudioScript.PlaySkeletonPain();
            PlayPainAnim();
            isHitting = true;
        }
    }

    public void StopSound() {
        isHitting = false;
        PlayStandAnim();
    }

    public void PlaySurpriseAnim() {
        anim.Play("Surprise");
    }

    public void PlayPainAnim() {
        anim.Play("Pain");
    }

    public void PlayStandAnim() {
        anim.Play("Stand2");
    }

    /// <summary>
    /// StopSound first resets the hit latch and plays Stand2; when bl is true, Surprise then
    /// replaces that animation.
    /// </summary>
    public void SetSurpriseTime(bool bl) {
        isSurpriseTime = bl;
        StopSound();

        if (isSurpriseTime) {
            PlaySurpriseAnim();
        }
    }

    void Update() {
        // Each frame covers a fraction Time.deltaTime of the remaining distance, about 1/60 at 60
        // fps, so the approach slows as the ghost nears a point 0.5 below the origin.
        if (isSurpriseTime) {
            Vector3 lookPos = GameManager.GetOriginPos();
            lookPos.y -= 0.5f;
            transform.position = Vector3.Lerp(transform.position, lookPos, Time.deltaTime * 1.0f);
        }
    }
}//SpiderGhost
