using UnityEngine;

public class LightButtonScript : MonoBehaviour {
	
	public GameObject light;
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Called by Raycast through SendMessage; forwards the press to the linked light.
	/// </summary>
	public void pressTheButton(){
	    light.SendMessage("ChangeLightState");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
