/*
 * Moves a zombie ghost through rooms. Awake collects twelve marker Transforms and three paths of
 * indices into them, SetPathRandom selects one path, and MoveNextRoom steps through it,
 * teleporting and turning the ghost and wrapping back to the start. The office has two entries, 10
 * and 11, and IsGhostInTheOffice reports the ghost only when the matching door is open. Damage
 * sends the ghost back to the start of a newly selected path once health drops below zero.
 */
using UnityEngine;
using System.Collections;

public class ZombieGhost : MonoBehaviour {
    private int[] path1; //6 7 8 4 0 4 0 3 2
    private int[] path2; //6 7 8 1 2
    private int[] path3; //6 7 0 3 2 
    /// <summary>
    /// The order of the Add calls defines the room numbers: 0–8 are rooms that MoveNextRoom matches
    /// to a CCTV, 9 is InvisibleRoomPos, 10 is OfficeZombieLeftPos and 11 is OfficeZombieRightPos.
    /// </summary>
    private ArrayList zombieTfArr;

    private int currentPos;

    private float health;
    private int[] currentPath;
    private bool flashShown;

    public ParticleSystem ptc;

    void Awake() {
        health = 1f;

        zombieTfArr = new ArrayList();

        zombieTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup1/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup2/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("lobby/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup4/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup5/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup6/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup7/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("Thema4/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("Thema2/ZombiePos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("InvisibleRoomPos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("Office/OfficeZombieLeftPos").GetComponent<Transform>());
        zombieTfArr.Add(GameObject.Find("Office/OfficeZombieRightPos").GetComponent<Transform>());


        path1 = new int[10];
        path1[0] = 6;
        path1[1] = 7;
        path1[2] = 8;
        path1[3] = 4;
        path1[4] = 0;
        path1[5] = 4;
        path1[6] = 0;
        path1[7] = 3;
        path1[8] = 2;
        path1[9] = 10;

        path2 = new int[6];
        path2[0] = 6;
        path2[1] = 7;
        path2[2] = 8;
        path2[3] = 1;
        path2[4] = 2;
        path2[5] = 11;

        path3 = new int[6];
        path3[0] = 6;
        path3[1] = 7;
        path3[2] = 0;
        path3[3] = 3;
        path3[4] = 2;
        path3[5] = 10;


        SetPathRandom();
        currentPos = 0;

        flashShown = false;
    }

    /// <summary>
    /// Entry 10 counts only while the left door is open and 11 only while the right door is open;
    /// any other room returns false.
    /// </summary>
    public bool IsGhostInTheOffice() {
        if (currentPath[currentPos] == 10) {
            if (EnvMeshScript.IsLeftDoorClosed()) {
                return false;
            }

            return true;
        }
        else if (currentPath[currentPos] == 11) {
            if (EnvMeshScript.IsRightDoorClosed()) {
                return false;
            }

            return true;
        }

        return false;
    }

    public void FlashShot() {
        if (!flashShown) {
            flashShown = true;

            AudioScript.PlayDiscover();
        }
    }//FlashShot()

    /// <summary>
    /// Returns the room number, not the index into the path.
    /// </summary>
    public int GetCurrentRoom() {
        return currentPath[currentPos];
    }

    public void SetPathRandom() {
        // Range(0, 97) yields 0–96. After % 3, 33 of those values give 0 and 32 each give 1 and 2,
        // so path1 is picked slightly more often and the default case is never reached.
        int rand = Random.Range(0, 97);

        rand = rand % 3;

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
    /// health starts at 1 and the test is strictly below zero, so a single hit of 1 leaves 0; a
    /// reset needs a second hit or one larger than 1.
    /// </summary>
    public void Damage(float fl) {
        health -= fl;

        if (health < 0) {
            health = 1f;
            currentPos = 0;

            SetPathRandom();

            // Every path starts at room 6, so the reset ghost appears at the NormalRoomGroup7
            // marker; clearing flashShown lets the next flash replay the discover sound.
            Transform tf = zombieTfArr[currentPath[currentPos]] as Transform;
            transform.position = tf.position;

            flashShown = false;
        }
    }//Damage()

    public void MoveNextRoom() {
        ptc.maxParticles = 0;
        ++currentPos;

        // path2 has length 6, so after the right office entry (11) at index 5, currentPos wraps to
        // 0 and the ghost reappears in room 6.
        if (currentPos == currentPath.Length) {
            currentPos = 0;
        }        

        Transform tf = zombieTfArr[currentPath[currentPos]] as Transform;
        transform.position = tf.position;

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

            // Both office entries face the player origin and play the arrive sound; rooms 0–8 face
            // their CCTV, and 9 keeps the previous facing.
            case 10:
            case 11: {
                    transform.LookAt(GameManager.GetOriginPos());

                    AudioScript.PlayArrive();
                    break;
                }

            default:
                break;
        }//switch(currentPath[currentPos])
    }//MoveNextRoom()
}//ZombieGhost
