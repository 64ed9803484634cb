/*
 * Tracks a monitor's damage level from 0 to 3 and shows the matching material. AddBroken steps up
 * by one and stops at 3, and FixAll resets to 0.
 */
using UnityEngine;

public class MonitorScript : MonoBehaviour
{
	int state = 0;
	public Material normal;
	public Material broken1;
	public Material broken2;
	public Material broken3;

	// Use this for initialization
	void Start ()
	{
		state = 0;
	}

	public void FixAll ()
	{
		SetState (0);
	}

	public void AddBroken ()
	{
		if (state != 3) {
			SetState (state + 1);
		}
	}

	public int GetBrokenState ()
	{
		return state;
	}

	public void SetState (int st)
	{
		state = st;
		switch (state) {
		case 0:
			gameObject.GetComponent<Renderer> ().material = normal;
			break;
		case 1:
			gameObject.GetComponent<Renderer> ().material = broken1;
			break;
		case 2:
			gameObject.GetComponent<Renderer> ().material = broken2;
			break;
		case 3:
			gameObject.GetComponent<Renderer> ().material = broken3;
			break;
		// Values outside 0..3 are stored but leave the material unchanged.
		default:
			break;
		}
	}


}
