/*
 * Moves a skeleton ghost between fourteen spawn slots and switches its pain, stand and surprise
 * animations. Awake builds the slot list. Other scripts call MoveNextRoom to teleport it to a
 * random slot, Damage to wear down its health, and FlashShot to play a discovery sound once.
 * SetSurpriseTime switches on the surprise animation and makes Update glide the ghost toward the
 * origin. The shared flags isHitting and flashShown keep the pain and discovery sounds from
 * repeating until they are reset.
 */
using UnityEngine;
using System.Collections;

public class skeletonGhost : MonoBehaviour {
    private int currentPos;
    private ArrayList skeletonTfArr;
    private float health;
    private bool flashShown;
    private Animation anim;
    private bool isSurpriseTime;

    public ParticleSystem ptc;

    private bool isHitting;

	// Use this for initialization
	void Awake () {
        health = 3f;
        // The order of the Add calls fixes each slot index. Slots 0–6 are the normal rooms, with
        // the lobby at 2. Slots 7–8 are the theme rooms, 9 is the curtain room, and 10–13 repeat
        // the same office position four times.
        skeletonTfArr = new ArrayList();

        // Add transforms.
        // Normal rooms
        skeletonTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup1/SkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup2/SkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("lobby/SkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup4/SkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup5/SkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup6/SkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("EnvMesh/NormalRoomGroup7/SkeletonPos").GetComponent<Transform>());
        // Thema rooms
        skeletonTfArr.Add(GameObject.Find("Thema4/SkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("Thema2/SkeletonPos").GetComponent<Transform>());
        // Cortains room
        skeletonTfArr.Add(GameObject.Find("InvisibleRoomPos").GetComponent<Transform>());
        // Office room
        skeletonTfArr.Add(GameObject.Find("Office/OfficeSkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("Office/OfficeSkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("Office/OfficeSkeletonPos").GetComponent<Transform>());
        skeletonTfArr.Add(GameObject.Find("Office/OfficeSkeletonPos").GetComponent<Transform>());

        anim = GetComponentInChildren<Animation>();
        currentPos = 0;
        flashShown = false;
        isSurpriseTime = false;
        isHitting = false;
	}

    public bool IsGhostInTheOffice()
    {
        // Indices 10–13 are the four office copies.
        if (currentPos >= 10)
        {
            return true;
        }

        return false;
    }

    public void FlashShot() {
        // Damage resets this flag only when the ghost is defeated.
        if (!flashShown) {
            flashShown = true;
            AudioScript.PlayDiscover();
        }
    }

    public void Damage(float fl) {
        health -= fl;

        PlaySound();

        // Health starts at 3, and the check is strictly below zero. With 1 damage per call, health
        // goes 3→2→1→0→-1, so only the fourth hit sends the ghost back to slot 6 with full health.
        if (health < 0) {
            StopSound();

            health = 3f;
            currentPos = 6;
            Transform tf = skeletonTfArr[currentPos] as Transform;
            transform.position = tf.position;

            flashShown = false;
        }
    }

    public void ComeBackHome() {
        // Slot 6 is NormalRoomGroup7. The ghost is turned to face that room's CCTV transform.
        currentPos = 6;
        Transform tf = skeletonTfArr[currentPos] as Transform;
        transform.position = tf.position;

        transform.LookAt(EnvMeshScript.GetCCTVTransform(currentPos).position);
    }

    public void MoveNextRoom() {
        ptc.maxParticles = 0;
        // Random.Range(0, 123) returns 0–122. Since 123 = 8×14 + 11, slots 0–10 each come up 9
        // times and slots 11–13 each come up 8 times. That puts 33 of the 123 outcomes in the
        // office.
        currentPos = (Random.Range(0, 123)) % 14;
        Transform tf = skeletonTfArr[currentPos] as Transform;
        transform.position = tf.position;

        // Slot 9, the curtain room, matches no case, so the ghost keeps its previous facing there.
        switch (currentPos)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                transform.LookAt(EnvMeshScript.GetCCTVTransform(currentPos).position);
                break;
            case 10:
            case 11:
            case 12:
            case 13:
                transform.LookAt(GameManager.GetOriginPos());
                break;
        }
    }

    public void PlaySound() {
        // isHitting stays set until StopSound, so repeated hits play the pain sound and animation
        // only once.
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

    public void SetSurpriseTime(bool bl)
    {
        isSurpriseTime = bl;
        // Calling StopSound first clears the hit state and plays the stand animation. The surprise
        // animation then overrides it when surprise is on.
        StopSound();
        if (isSurpriseTime)
        {
            PlaySurpriseAnim();
        }
    }

    public void PlaySurpriseAnim()
    {
        anim.Play("Surprise");
    }

    public void PlayPainAnim() {
        anim.Play("Pain");
    }

    public void PlayStandAnim() {
        anim.Play("Stand2");
    }

    void Update()
    {
        if (isSurpriseTime)
        {
            Vector3 targetPos = GameManager.GetOriginPos();
            targetPos.y -= 0.5f;
            // The lerp factor is deltaTime. At 60 fps the ghost closes about 1/60 of the remaining
            // gap each frame, so it slows as it nears the point half a unit below the origin.
            transform.position = Vector3.Lerp(transform.position, targetPos, Time.deltaTime * 1.0f);
        }
    }
}
