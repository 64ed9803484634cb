// The example's night (level 2): GameManager and every object that the night's scripts find by name or hold.
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	/// <summary>
	/// Nine room paths; room i is placed at x = 100 × (i + 1), z = 100, so "lobby" (index 2) sits
	/// at (300, 0, 100). Paths under "EnvMesh/" get the EnvMesh object as their parent through O,
	/// while "lobby", "Thema4" and "Thema2" become roots.
	/// </summary>
	static readonly string[] rooms = {
		"EnvMesh/NormalRoomGroup1", "EnvMesh/NormalRoomGroup2", "lobby", "EnvMesh/NormalRoomGroup4", "EnvMesh/NormalRoomGroup5",
		"EnvMesh/NormalRoomGroup6", "EnvMesh/NormalRoomGroup7", "Thema4", "Thema2"
	};

	/// <summary>
	/// Add clears the made cache before this runs, so every path below yields a fresh object the
	/// first time and the same object each later time it is named.
	/// </summary>
	static void Night()
	{
		// The player's eye; the office pieces are placed around it with At, by yaw, pitch and
		// distance.
		Vector3 origin = new Vector3(0f, 1.5f, 0f);
		O("OriginPos", origin);

		GameObject manager = O("GameManager");
		manager.AddComponent<GameManager>();
		manager.AddComponent<AudioScript>();
		manager.AddComponent<GhostScript2>();
		manager.AddComponent<FlashLightBlackSystem>();
		// O caches by path, so this is the same EnvMesh object that the room paths below take as
		// their parent.
		O("EnvMesh").AddComponent<EnvMeshScript>();

		GameObject axis = O("PlayerAxis", origin);
		axis.AddComponent<PlayerInfo2>();
		axis.AddComponent<ShakeScript>();
		// The only object tagged MainCamera here, so Camera.main, which Play's look and click
		// commands turn, is this child of PlayerAxis.
		GameObject cam = O("PlayerAxis/Camera", origin);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		// Both player lights start at 0 intensity.
		O("PlayerAxis/Camera/FlashLight", origin).AddComponent<Light>().intensity = 0f;
		O("PlayerAxis/PlayerLight", origin).AddComponent<Light>().intensity = 0f;
		// The three menu buttons sit 5 ahead of and 2 below the eye, 2 apart along x, each with a
		// tag and a BoxCollider for a raycast.
		Hit("PlayerAxis/UI/ResumeButton", "Resume", origin + new Vector3(-2f, -2f, 5f));
		Hit("PlayerAxis/UI/BackStartButton", "BackToStart", origin + new Vector3(0f, -2f, 5f));
		Hit("PlayerAxis/UI/QuitGameButton", "Quit", origin + new Vector3(2f, -2f, 5f));
		O("PlayerAxis/UI/MenuBackground", origin + new Vector3(0f, -2f, 6f));

		// the rooms the ghosts walk, each with its CCTV camera
		for (int i = 0; i < rooms.Length; i++) {
			Vector3 room = new Vector3(100f * (i + 1), 0f, 100f);
			O(rooms[i] + "/CameraPos", room + new Vector3(0f, 3f, 0f));
			O(rooms[i] + "/SpiderPos", room + new Vector3(2f, 0f, 2f));
			O(rooms[i] + "/ZombiePos", room + new Vector3(-2f, 0f, 2f));
			O(rooms[i] + "/SkeletonPos", room + new Vector3(0f, 0f, -2f));
		}
		// At y = -50, the same depth at which Ghost places the three ghosts.
		O("InvisibleRoomPos", new Vector3(0f, -50f, 0f));
		O("Office/OfficeSpiderPos", new Vector3(-3f, 0f, 6f));
		O("Office/OfficeZombieLeftPos", new Vector3(-6f, 0f, 0f));
		O("Office/OfficeZombieRightPos", new Vector3(6f, 0f, 0f));
		O("Office/OfficeSkeletonPos", new Vector3(3f, 0f, 6f));
		// Ghost has already added a ParticleSystem, and O returns the cached object, so this
		// GetComponent gets that one.
		Ghost<SpiderGhost>("SpiderGhost").ptc = O("SpiderGhost").GetComponent<ParticleSystem>();
		Ghost<skeletonGhost>("Skeleton").ptc = O("Skeleton").GetComponent<ParticleSystem>();
		Ghost<ZombieGhost>("Zombie").ptc = O("Zombie").GetComponent<ParticleSystem>();

		// the office: the doors and their buttons, the alarm, fix-all, the black screens, the monitor, the windows
		OfficeDoorSystem doors = O("OfficeDoorSystem").AddComponent<OfficeDoorSystem>();
		// Yaw -90 turns the forward offset (0, 0, 12) to (-12, 0, 0), putting the left door at
		// (-12, 1.5, 0) and the right door at (12, 1.5, 0).
		doors.leftDoor = O("OfficeDoorSystem/LeftDoor", At(origin, -90f, 0f, 12f)).AddComponent<OfficeDoor>();
		doors.rightDoor = O("OfficeDoorSystem/RightDoor", At(origin, 90f, 0f, 12f)).AddComponent<OfficeDoor>();
		// Each button lies on its door's yaw but at distance 10, 2 nearer than the door, tagged
		// OfficeDoorLeft or OfficeDoorRight, and moves its own door.
		foreach (string side in new[] { "Left", "Right" }) {
			Vector3 place = At(origin, side == "Left" ? -90f : 90f, 0f, 10f);
			DoorButton button = Hit("Office/" + side + "DoorButton", "OfficeDoor" + side, place).AddComponent<DoorButton>();
			button.door = side == "Left" ? doors.leftDoor : doors.rightDoor;
			button.movePart = O("Office/" + side + "DoorButton/Button", place);
		}
		// Alarm and FixAll face each other across the forward axis, at yaw 30 and -30.
		Hit("AlarmButton", "AlarmButton", At(origin, 30f, 0f, 10f)).AddComponent<Alarm>();
		O("AlarmButton/Cylinder", At(origin, 30f, 0f, 10f));
		Hit("FixAll", "FixAll", At(origin, -30f, 0f, 10f)).AddComponent<FixAll>();
		// Three hittable black screens: the elevator's straight behind at yaw 180, the office's at
		// -130 and 130.
		Hit("Elevator_black", "ElevatorBlackScreen", At(origin, 180f, 0f, 10f));
		Hit("Office_left_black", "OfficeLeftBlackScreen", At(origin, -130f, 0f, 10f));
		Hit("Office_right_black", "OfficeRightBlackScreen", At(origin, 130f, 0f, 10f));

		// Pitch -30 tilts the offset upward: (0, 2 sin 30°, 2 cos 30°) gives the monitor (0, 2.5,
		// about 1.73).
		MonitorScript monitor = O("Office/computerBone/MonitorPlane", At(origin, 0f, -30f, 2f)).AddComponent<MonitorScript>();
		monitor.normal = new Material { name = "normal" };
		monitor.broken1 = new Material { name = "broken1" };
		monitor.broken2 = new Material { name = "broken2" };
		monitor.broken3 = new Material { name = "broken3" };
		// The renderer starts with the normal material, so Play's show prints material=normal
		// until a script swaps it.
		monitor.gameObject.AddComponent<Renderer>().material = monitor.normal;
		O("Office/OfficeLight", origin + new Vector3(0f, 3f, 0f)).AddComponent<Light>();
		O("Office/HeadGhost", At(origin, 0f, 20f, 8f));
		// HeadGhost2 is hittable with the TopGhost tag, and its head field points back to its own
		// object.
		TopGhost top = Hit("Office/HeadGhost2", "TopGhost", At(origin, 0f, 60f, 8f)).AddComponent<TopGhost>();
		top.head = top.gameObject;
		Thunder("Office/Window");
		Thunder("lobby/Window");
		// Both warning alarms sit 3 above the eye; their two lights start hidden.
		foreach (string name in new[] { "Office/WarnAlarmTop", "Office/WarnAlarmTop2" }) {
			WarnAlarmScript warn = O(name, origin + new Vector3(0f, 3f, 0f)).AddComponent<WarnAlarmScript>();
			warn.light1 = Hidden(O(name + "/Light1")).AddComponent<Light>();
			warn.light2 = Hidden(O(name + "/Light2")).AddComponent<Light>();
		}

		// the elevator and its ghost
		Elevator elevator = O("ElevatorSystem", At(origin, 180f, 0f, 12f)).AddComponent<Elevator>();
		// The doors flank the elevator at yaw 175 and 185; only the left one sets isLeft.
		O("ElevatorSystem/Elev_door_left", At(origin, 175f, 0f, 12f)).AddComponent<ElevatorDoor>().isLeft = true;
		O("ElevatorSystem/Elev_door_right", At(origin, 185f, 0f, 12f)).AddComponent<ElevatorDoor>();
		// One unit beyond the elevator, carrying its own particles and animation.
		GameObject ghost = O("ElevatorSystem/ElevatorGhost", At(origin, 180f, 0f, 13f));
		elevator.elevatorGhost = ghost.AddComponent<ElevatorGhost>();
		elevator.elevatorGhost.ptc = ghost.AddComponent<ParticleSystem>();
		elevator.elevatorGhost.anim = ghost.AddComponent<Animation>();

		// the office's UI: battery, clock and the icons of what is broken
		GameObject officeUI = O("OfficeUI");
		officeUI.AddComponent<BatteryScript2>();
		officeUI.AddComponent<ClockScript2>();
		// The battery's shown text starts at 100%.
		O("OfficeUI/BatteryNumber").AddComponent<TextMesh>().text = "100%";
		// These are bare objects that exist only so they can be found by name.
		foreach (string name in new[] { "BatteryFrame", "BatteryRect", "ClockFrame", "ClockHour", "ClockMinute", "FlashlightIcon",
			"FlashlightOffIcon", "DoorIcon", "DoorOffIcon", "AlarmIcon", "AlarmOffIcon" })
			O("OfficeUI/" + name);

		// the screen: surprises, buttons, night vision, the CCTV map
		GameObject canvas = O("Canvas");
		canvas.AddComponent<UIManager>();
		canvas.AddComponent<CCTVUI>();
		foreach (string name in new[] { "SpiderSurprise", "SkeletonSurprise", "ZombieSurprise", "ElevatorSurprise" }) {
			// O returns the same object for both calls, so each surprise object holds its
			// SpriteScript and the RawImage that becomes its tex.
			SpriteScript sprite = O("Canvas/" + name).AddComponent<SpriteScript>();
			sprite.tex = Image("Canvas/" + name, Color.white);
			// One column, one row and 1 fps make a one-frame sheet.
			sprite.columns = 1;
			sprite.rows = 1;
			sprite.fps = 1;
		}
		foreach (string name in new[] { "TabletButton", "FlashlightButton", "MenuButton", "CCTVNextButton", "CCTVPrevButton" })
			O("Canvas/" + name).AddComponent<Button>();
		foreach (string name in new[] { "NightVision", "Hurt", "CCTVBackground", "Map", "MapDot" })
			Image("Canvas/" + name, Color.white);
	}

	/// <summary>
	/// The ghost object is parked at y = -50 with a ParticleSystem and an Animation, and the
	/// returned script lets the caller set ptc.
	/// </summary>
	static T Ghost<T>(string name) where T : Component, new()
	{
		GameObject g = O(name, new Vector3(0f, -50f, 0f));
		g.AddComponent<ParticleSystem>();
		g.AddComponent<Animation>();
		return g.AddComponent<T>();
	}

	/// <summary>
	/// The white pane and the light are children that start hidden; Hidden returns the same object,
	/// so the Light is added to the hidden one.
	/// </summary>
	static void Thunder(string name)
	{
		ThunderScript thunder = O(name).AddComponent<ThunderScript>();
		thunder.whiteWindow = Hidden(O(name + "/White"));
		thunder.light = Hidden(O(name + "/Light")).AddComponent<Light>();
	}
}
