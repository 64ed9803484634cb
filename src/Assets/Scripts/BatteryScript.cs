/*
 * Drains a shared battery percentage by one point each time a countdown runs out. Each reset sets
 * the countdown to 15 seconds divided by a shared drain multiplier, which doors, lights and the
 * tablet raise and lower through the static methods. At zero, every frame sends BatteryOut to the
 * listed lights and doors. Start resets the static fields so that a reloaded scene begins full.
 */
using UnityEngine;
using UnityEngine.UI;

public class BatteryScript : MonoBehaviour {
    
    public RawImage batteryFrame;
    public RawImage batteryRect;
    public Text text;
	
	public static int batteryPer = 100;
	private static float myTimer = 15.0f;
	private static float wasteSpeed = 1.0f;
	
	public int wasteNum;
	
	public Light[] lightArr;
	public GameObject[] doorArr;
	
	void Start () {
		batteryPer = 100;
		myTimer = 15.0f;
		wasteSpeed = 1.0f;
        batteryFrame.rectTransform.localPosition = new Vector2(-Screen.width/2+64, -Screen.height/2+32);
        batteryRect.rectTransform.localPosition = new Vector2(-Screen.width/2+59, -Screen.height/2+29);
        text.rectTransform.localPosition = new Vector2(-Screen.width/2+220, -Screen.height/2+32);
	}
	
	public static void IncreaseWasteSpeed(){
		wasteSpeed++;
		// Halving the time left keeps the running countdown in step with the shorter period; e.g.
		// going from speed 1 to 2 turns 8 seconds left into 4.
		myTimer *= 0.5f;
	}
	
	public static void DecreaseWasteSpeed(){
		wasteSpeed--;
		myTimer *= 2.0f;
	}
	
	public void BatteryOut(){
	    foreach(Light light in lightArr){
		    light.SendMessage("BatteryOut");
		}
		
		foreach(GameObject door in doorArr){
		    door.SendMessage("BatteryOut");
		}
	}
	
	void Update () {
		if(batteryPer <= 0){
			BatteryOut();
			return;
		}
		
		myTimer -= Time.deltaTime;
		// The scale is taken before any decrement below, so on the frame a point is lost the bar
		// still shows the old value.
		float batteryXScale = batteryPer*0.01f;
		
		if(myTimer <= 0.0f){
			myTimer = 15.0f/wasteSpeed;
			batteryPer--;
		    batteryRect.rectTransform.localPosition = new Vector2(batteryRect.rectTransform.localPosition.x-0.5f, batteryRect.rectTransform.localPosition.y);
		}
		
		batteryRect.rectTransform.localScale = new Vector2(batteryXScale, 1.0f);
		text.text = batteryPer.ToString() + "%";
	}
}
