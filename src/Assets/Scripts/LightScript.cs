/*
 * Switches a light between 2.24 and 0 intensity, raising the shared battery drain when turned on
 * and lowering it when turned off. Toggling is ignored at zero battery, and BatteryOut turns a lit
 * light off.
 */
using UnityEngine;

public class LightScript : MonoBehaviour {

    public bool isOn;
    public Light light;
	public AudioSource lightSound;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void BatteryOut(){
		// The isOn check stops the BatteryOut message, which is sent every frame while the battery
		// is empty, from lowering the drain more than once.
		if(isOn){
		    isOn = false;
		    BatteryScript.DecreaseWasteSpeed();
		    light.intensity = 0.0f;
			lightSound.Play();
		}
	}
	
	public void ChangeLightState(){
		if(BatteryScript.batteryPer == 0){
			return;
		}
		
		isOn = !isOn;
		
		if(isOn == false){
		    BatteryScript.DecreaseWasteSpeed();
		    light.intensity = 0.0f;
		}
		else{
		    BatteryScript.IncreaseWasteSpeed();
		    light.intensity = 2.24f;
		}
		lightSound.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
