/*
 * Holds the elevator ghost's appearance, health and sound state. Elevator calls DecideShowOrNot
 * before each door opening, Damage while the player hits it, and SetMoving for the scare. isShow,
 * isDead and health carry over between these calls.
 */
using UnityEngine;

public class ElevatorGhost : MonoBehaviour {
	private bool isShow;
	private float health;
	private bool isDead;
	private bool isHitting;
	private bool isMoving;
	public ParticleSystem ptc;
	public Animation anim;

	void Start () {
		isShow = false;
		isDead = false;
		isHitting = false;
		isMoving = false;
	}

	public void DecideShowOrNot() {
		ptc.maxParticles = 0;
		if (!EnvMeshScript.IsAlarmBreakdown ()) {
			health = 6f;
			isDead = false;
			// Random.Range on ints excludes 3, so the roll is 0, 1 or 2 and the ghost shows one
			// time in three, and every time at level 0.
			int rand = Random.Range (0, 3);

			PlayStandAnim ();
			// The ghost is deactivated first, so only a winning roll makes it active again.
			gameObject.SetActive (false);
			if (GlobalScript.GetGameLevel () == 0)
			                rand = 0;

			if (rand == 0) {
				isShow = true;
				gameObject.SetActive (true);
			} else {
				isShow = false;
			}
		} else {
			isShow = false;
			gameObject.SetActive (false);
		}
	}

	public bool IsShow() {
		return isShow;
	}

	public bool IsDead() {
		return isDead;
	}

	public void SetMoving (bool bl) {
		isMoving = bl;
		if (!isMoving) {
			// Stopping also parks the ghost at a fixed world position and hides it.
			transform.position = new Vector3 (288.477f, 947.086f, 2139.1f);
			gameObject.SetActive(false);
		}
		else if (isShow) {
			gameObject.SetActive(true);
			PlaySurpriseAnim ();
		}
	}

	void Update () {
		if(isShow && isMoving){
			Vector3 tmp = transform.localPosition;
			tmp.x += 7f;
			// Each frame eases toward a point 7 units further along x, so the ghost keeps drifting
			// in +x while moving.
			transform.localPosition = Vector3.Lerp(transform.localPosition, tmp, Time.deltaTime * 0.4f);
		}
	}

	public void StartMoving() {
		if(isShow)
			isMoving = true;
	}	
	
	public void Damage(float fl) {
		print("attack");
		PlaySound();
		health -= fl;
		PlayPainAnim();
		// Starting from 6, about six seconds of hits kill the ghost; death lasts until the next
		// DecideShowOrNot with a working alarm.
		if(health < 0f ) {
			PlayStandAnim();
			isDead = true;
			StopSound();
			AudioScript.CatDie();
			AudioScript.StopKayako();
			SetMoving(false);
		}
	}

	public void PlaySurpriseAnim() {
		anim.Play("Attack");
	}

	public void PlayPainAnim() {
		anim.Play("Pain");
	}

	public void PlayStandAnim() {
		anim.Play("Stand");
	}

	public void PlaySound() {
		// isHitting keeps the cat sound from restarting every frame until StopSound clears it.
		if(!isHitting) {
			AudioScript.CatPlay();
			isHitting = true;
		}
	}
		
	public void StopSound() {
		isHitting = false;
		AudioScript.CatStop();
	}

	public float GetHealth() {
		return health;
	}
}
