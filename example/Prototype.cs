// The example's prototype night (level 5): three floors of 3 x 3 rooms (room = 9 x floor + position), the office at room 13.
using System.Collections.Generic;
using UnityEngine;

public static partial class Levels
{
	/// <summary>
	/// Registered as level 5; like Night, it runs after made is cleared.
	/// </summary>
	static void PrototypeNight()
	{
		// each room's doors: 0 to -3, 1 to +3, 2 to -1, 3 to +1, 4 to +9, 5 to -9; the ways out, and the links
		// between floors but 4 - 13 - 22, are locked and never open
		GameObject[] roomArr = new GameObject[27];
		for (int r = 0; r < 27; r++) {
			// x = r % 3 × 20, y = r / 9 × 10, z = r % 9 / 3 × 20; for r = 13 that is (20, 10, 20),
			// the middle of the middle floor.
			roomArr[r] = O("Room" + r, new Vector3(r % 3 * 20f, r / 9 * 10f, r % 9 / 3 * 20f));
			// Edge sides go into never. For r = 13, no side is on an edge and the r tests exclude
			// 4 and 5, so never is empty; for r = 4, only door 5 (to -9) is added.
			List<int> never = new List<int>();
			if (r % 9 / 3 == 0) never.Add(0);
			if (r % 9 / 3 == 2) never.Add(1);
			if (r % 3 == 0) never.Add(2);
			if (r % 3 == 2) never.Add(3);
			if (r != 4 && r != 13) never.Add(4);
			if (r != 13 && r != 22) never.Add(5);
			RoomScript room = roomArr[r].AddComponent<RoomScript>();
			room.neverOpenDoorArr = never.ToArray();
			// The six flags are indexed by door number; doors outside never start unlocked.
			room.isDoorLocked = new bool[6];
			foreach (int door in never) room.isDoorLocked[door] = true;
		}
		Vector3 office = roomArr[13].transform.position;

		GameObject player = O("Player", office);
		player.AddComponent<Raycast>();
		PlayerInfo info = player.AddComponent<PlayerInfo>();
		// OriginPos is placed at the office, the same point as the player.
		info.originPos = O("OriginPos", office);
		info.CCTVPosArr = roomArr;
		info.playerCam = O("Player/Camera", office);
		// The MainCamera tag makes this camera the one Play's look and click turn.
		info.playerCam.tag = "MainCamera";
		info.playerCamera = info.playerCam.AddComponent<Camera>();
		info.putOnTabletSound = Sound(player, "putOnTabletSound");
		info.spacebarPressSound = Sound(player, "spacebarPressSound");
		info.zoomSound = Sound(player, "zoomSound");
		info.CCTVText = Label("Canvas/CCTVText");

		// the office's six doors, each with its button, and its two lights with theirs
		GameObject[] doorArr = {
			Door<DoorNorthScript>(roomArr, 10, 0, 1, 0f), Door<DoorNorthScript>(roomArr, 16, 1, 0, 45f),
			Door<DoorWestScript>(roomArr, 12, 2, 3, 90f), Door<DoorScript>(roomArr, 14, 3, 2, 135f),
			Door<DoorScript>(roomArr, 4, 5, 4, 180f), Door<DoorScript>(roomArr, 22, 4, 5, 225f)
		};
		// This one array is shared by the light buttons' lights and the battery.
		Light[] lightArr = new Light[2];
		for (int i = 0; i < 2; i++) {
			GameObject g = O("Office/Light" + (i + 1), office + new Vector3(0f, 3f, 0f));
			LightScript light = g.AddComponent<LightScript>();
			light.light = lightArr[i] = g.AddComponent<Light>();
			light.light.intensity = 0f;
			light.lightSound = Sound(g, "lightSound");
			// Yaw 270 + 45 i gives 270 and 315, the two directions the door buttons (0 to 225, at
			// the same distance 3) leave free, so eight buttons stand 45° apart.
			Hit("Office/Light" + (i + 1) + "Button", "LightButton", At(office, 270f + 45f * i, 0f, 3f)).AddComponent<LightButtonScript>().light = g;
		}

		BatteryScript battery = O("Battery").AddComponent<BatteryScript>();
		battery.batteryFrame = Image("Canvas/BatteryFrame", Color.white);
		battery.batteryRect = Image("Canvas/BatteryRect", Color.white);
		battery.text = Label("Canvas/BatteryText");
		// The battery holds the same Light and door objects that the buttons act on.
		battery.lightArr = lightArr;
		battery.doorArr = doorArr;

		ClockScript clock = O("Clock").AddComponent<ClockScript>();
		clock.clockFrame = Image("Canvas/ClockFrame", Color.white);
		clock.clockHourPivot = O("Canvas/ClockHour");
		clock.clockMinutePivot = O("Canvas/ClockMinute");
		clock.cuckoo = Sound(clock.gameObject, "cuckoo");
		clock.youWinSound = Sound(clock.gameObject, "youWinSound");
		clock.youWinImage = Image("Canvas/YouWin", Color.white);

		GhostControl ghosts = O("GhostControl").AddComponent<GhostControl>();
		ghosts.ghostArr = new GameObject[3];
		for (int i = 0; i < ghosts.ghostArr.Length; i++) (ghosts.ghostArr[i] = O("Ghost" + i)).AddComponent<GhostScript>();
		// The eight corner rooms, where r % 3 and r % 9 / 3 are each 0 or 2, on the bottom floor
		// (0, 2, 6, 8) and the top floor (18, 20, 24, 26).
		ghosts.ghostGeneratePos = new[] { roomArr[0], roomArr[2], roomArr[6], roomArr[8], roomArr[18], roomArr[20], roomArr[24], roomArr[26] };
		ghosts.roomArr = roomArr;
		// This is the player's GameObject, not its PlayerInfo component.
		ghosts.playerInfo = player;
		ghosts.ghostFootstepSound = Sound(ghosts.gameObject, "ghostFootstepSound");
		ghosts.gameOverSound = Sound(ghosts.gameObject, "gameOverSound");
		ghosts.gameOverImage = Image("Canvas/GameOver", Color.white);
	}

	// the door between the office and another room: the office's door, the other room's door, and its button's direction
	static GameObject Door<T>(GameObject[] roomArr, int other, int officeDoor, int otherDoor, float yaw) where T : Component, new()
	{
		// The door stands 5 from the office centre and its button 3, on the same yaw.
		Vector3 office = roomArr[13].transform.position;
		GameObject g = O("Office/Door" + other, At(office, yaw, 0f, 5f));
		// dynamic binds these field names at run time, so each T must have public room,
		// myDirection, doorOpenSound and doorCloseSound members, or building the level throws.
		dynamic door = g.AddComponent<T>();
		// The two arrays are index-aligned: myDirection[k] is the door number in room[k]. For
		// other = 10 that gives office door 0 (-3) and room 10's door 1 (+3).
		door.room = new[] { roomArr[13], roomArr[other] };
		door.myDirection = new[] { officeDoor, otherDoor };
		door.doorOpenSound = Sound(g, "doorOpenSound");
		door.doorCloseSound = Sound(g, "doorCloseSound");
		// Each button is tagged DoorButton and points at its door object g.
		Hit("Office/Door" + other + "Button", "DoorButton", At(office, yaw, 0f, 3f)).AddComponent<DoorButtonScript>().door = g;
		return g;
	}
}
