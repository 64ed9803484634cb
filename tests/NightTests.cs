// The night (level 2), played through the example's commands.
using UnityEngine;
using Xunit;

/// <summary>
/// Each click points the main camera at the named object, then presses the mouse for one frame and
/// releases it on the next.
/// </summary>
public class NightTests
{
	[Fact]
	public void TheNightStartsAndTheBatteryDrains()
	{
		Game.Load(2);
		Assert.Equal("100%", Game.Find("OfficeUI/BatteryNumber").GetComponent<TextMesh>().text);
		Game.Do("wait 16");
		// The first percent of battery goes within 16 seconds.
		Assert.Equal("99%", Game.Find("OfficeUI/BatteryNumber").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ADragTurnsTheCamera()
	{
		Game.Load(2);
		Game.Do("drag 30 0");
		// A mouse X of 30 during a drag must leave the camera at a local yaw of 45 degrees, to two
		// decimal places.
		Assert.Equal(45f, Game.Find("PlayerAxis/Camera").transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void OneOfficeDoorClosesAtATime()
	{
		Game.Load(2);
		Game.Do("click Office/LeftDoorButton");
		Assert.True(EnvMeshScript.IsLeftDoorClosed());
		Game.Do("click Office/RightDoorButton");
		Assert.True(EnvMeshScript.IsRightDoorClosed());
		// Closing the right door opens the left one.
		Assert.False(EnvMeshScript.IsLeftDoorClosed());
	}

	[Fact]
	public void TheAlarmRingsAndStops()
	{
		Game.Load(2);
		// Resources.Load names each placeholder clip after its path, and AudioSource.Play prints
		// that name, so the printed text shows which sound played.
		Assert.Contains("sound Sounds/alarm3", Game.Do("click AlarmButton"));
		Assert.True(EnvMeshScript.IsAlarmRinging());
		Game.Do("click AlarmButton");
		Assert.False(EnvMeshScript.IsAlarmRinging());
	}

	[Fact]
	public void TheFlashlightUncoversTheBlackScreenItPointsAt()
	{
		Game.Load(2);
		GameObject black = Game.Find("Office_left_black");
		Game.Do("look Office_left_black", "wait 0.1");
		// Looking at the black screen alone does not hide it.
		Assert.True(black.activeSelf);
		Game.Do("send GameManager FlashlightTouch", "wait 0.1");
		Assert.Equal(4.7f, Game.Find("PlayerAxis/Camera/FlashLight").GetComponent<Light>().intensity);
		// Only with the flashlight on does the black screen it points at go inactive. Turning the
		// flashlight off again brings the screen back.
		Assert.False(black.activeSelf);
		Game.Do("send GameManager FlashlightTouch", "wait 0.1");
		Assert.True(black.activeSelf);
		Assert.False(PlayerInfo2.IsFlashLightOn());
	}

	[Fact]
	public void TheTabletShowsTheCCTVAndItsNightVision()
	{
		Game.Load(2);
		Transform axis = Game.Find("PlayerAxis").transform;
		Game.Do("send GameManager ShowTabletTouch", "wait 0.1");
		Assert.True(Game.Find("Canvas/CCTVBackground").activeSelf);
		// The tablet moves PlayerAxis to the camera positions. NormalRoomGroup1 comes first, Next
		// goes to group 2, and two Prevs from there go back through group 1 to Thema2.
		Assert.Equal(Game.Find("EnvMesh/NormalRoomGroup1/CameraPos").transform.position, axis.position);
		Game.Do("send GameManager CCTVNextTouch", "wait 0.1");
		Assert.Equal(Game.Find("EnvMesh/NormalRoomGroup2/CameraPos").transform.position, axis.position);
		Assert.Equal(new Vector3(-0.0652f, -0.0364f, 0.3592f), Game.Find("Canvas/MapDot").transform.localPosition);
		Game.Do("send GameManager CCTVPrevTouch", "wait 0.1", "send GameManager CCTVPrevTouch", "wait 0.1");
		Assert.Equal(Game.Find("Thema2/CameraPos").transform.position, axis.position);
		Game.Do("send GameManager FlashlightTouch", "wait 0.1");
		// With the tablet open, the flashlight touch turns on night vision and sets the player
		// light to 2 instead.
		Assert.True(Game.Find("Canvas/NightVision").activeSelf);
		Assert.Equal(2f, Game.Find("PlayerAxis/PlayerLight").GetComponent<Light>().intensity);
		Game.Do("send GameManager ShowTabletTouch", "wait 0.1");
		Assert.Null(Game.Find("Canvas/NightVision"));
		// Closing the tablet hides night vision and puts PlayerAxis back at OriginPos.
		Assert.Equal(Game.Find("OriginPos").transform.position, axis.position);
	}

	[Fact]
	public void TheMenuResumesOrGoesBackToTheStart()
	{
		Game.Load(2);
		Game.Do("send GameManager ShowTabletTouch", "wait 0.1", "send GameManager MenuTouch", "wait 0.1");
		Assert.NotNull(Game.Find("PlayerAxis/UI/BackStartButton"));
		// Opening the menu closes the tablet and returns the player to OriginPos.
		Assert.Null(Game.Find("Canvas/CCTVBackground"));
		Assert.Equal(Game.Find("OriginPos").transform.position, Game.Find("PlayerAxis").transform.position);
		Game.Do("click PlayerAxis/UI/ResumeButton");
		Assert.Null(Game.Find("PlayerAxis/UI/ResumeButton"));
		Game.Do("send GameManager MenuTouch", "wait 0.1");
		Assert.Contains("level 1 loaded", Game.Do("click PlayerAxis/UI/BackStartButton"));
	}

	[Fact]
	public void FixAllRepairsTheBreakdownsAfterThirteenSecondsForFivePercent()
	{
		Game.Load(2);
		Game.Do("wait 31");
		Assert.True(EnvMeshScript.IsAlarmBreakdown());
		TextMesh battery = Game.Find("OfficeUI/BatteryNumber").GetComponent<TextMesh>();
		int before = int.Parse(battery.text.TrimEnd('%'));
		Game.Do("click FixAll");
		// FixAll costs 5 percent at once, for example 98% becomes 93%.
		Assert.Equal(before - 5 + "%", battery.text);
		Game.Do("wait 12");
		Assert.True(EnvMeshScript.IsAlarmBreakdown());
		// The repair ends between 12 and 13 seconds after the click, with the fixDone sound.
		Assert.Contains("sound Sounds/fixDone", Game.Do("wait 1"));
		Assert.False(EnvMeshScript.IsAlarmBreakdown());
		Assert.Equal("normal", Game.Find("Office/computerBone/MonitorPlane").GetComponent<Renderer>().material.name);
	}

	[Fact]
	public void TheGhostsMoveOnTheirIntervalsAndTheZombieAtAnOpenDoorEndsTheNight()
	{
		Game.Load(2);
		Vector3 spider = Game.Find("SpiderGhost").transform.position;
		string said = Game.Do("wait 9.9");
		Assert.DoesNotContain("sound Sounds/footstep", said);
		Assert.True(Game.WaitFor(() => Game.Find("SpiderGhost").transform.position.x != spider.x, 10f));
		// No office door is ever closed here, so the zombie is expected to reach the player within
		// 300 seconds.
		Assert.True(Game.WaitFor(() => Game.Find("Canvas/ZombieSurprise") != null, 300f));
		Assert.DoesNotContain("level 3 loaded", Game.Do("wait 4.8"));
		// WaitFor checks every 0.1 seconds, so the surprise may have appeared up to 0.1 seconds
		// earlier. Level 3 loads between 4.8 and 5.1 seconds after it was seen.
		Assert.Contains("level 3 loaded", Game.Do("wait 0.3"));
	}

	[Fact]
	public void TheElevatorGhostLitForSixSecondsDies()
	{
		Game.Load(2);
		// The flashlight is on and aimed at the elevator from 14 seconds in. The ghost dies
		// between 5.5 and 6.5 seconds of light, and the alarm then stays unbroken for 15 seconds
		// more.
		Game.Do("wait 14", "send GameManager FlashlightTouch", "look Elevator_black", "wait 5.5");
		Assert.False(EnvMeshScript.IsElevatorGhostDead());
		Assert.Contains("sound Sounds/disappear", Game.Do("wait 1"));
		Assert.True(EnvMeshScript.IsElevatorGhostDead());
		Game.Do("wait 15");
		Assert.False(EnvMeshScript.IsAlarmBreakdown());
	}

	[Fact]
	public void TheElevatorGhostLeftUnlitBreaksTheAlarmAndHurts()
	{
		Game.Load(2);
		Game.Do("wait 28.6");
		Assert.Null(Game.Find("Canvas/Hurt"));
		Game.Do("wait 0.2");
		// Left unlit, the elevator ghost breaks the alarm between 28.6 and 28.8 seconds in.
		Assert.True(EnvMeshScript.IsAlarmBreakdown());
		Assert.NotNull(Game.Find("Canvas/Hurt"));
		Assert.Equal("broken1", Game.Find("Office/computerBone/MonitorPlane").GetComponent<Renderer>().material.name);
		// While hurt, PlayerAxis is moved off OriginPos along x.
		Assert.NotEqual(Game.Find("OriginPos").transform.position.x, Game.Find("PlayerAxis").transform.position.x);
		// A broken alarm sparks instead of ringing.
		Assert.Contains("sound Sounds/spark", Game.Do("click AlarmButton"));
		Assert.False(EnvMeshScript.IsAlarmRinging());
		Game.Do("click FixAll", "wait 3");
		Assert.Null(Game.Find("Canvas/Hurt"));
		// the next hurt shows for its own time, as the first did
		Assert.True(Game.WaitFor(() => Game.Find("Canvas/Hurt") != null, 40f));
		Game.Do("wait 1.2");
		Assert.NotNull(Game.Find("Canvas/Hurt"));
	}

	[Fact]
	public void LookingAtTheTopGhostSendsItUp()
	{
		Game.Load(2);
		Transform top = Game.Find("Office/HeadGhost2").transform;
		float y = top.position.y;
		Game.Do("look Office/HeadGhost2", "wait 2");
		Assert.True(top.position.y > y + 4f);
	}

	[Fact]
	public void AnEmptyBatteryOpensAndBreaksTheDoorsAndPutsOutTheLight()
	{
		Game.Load(2);
		TextMesh battery = Game.Find("OfficeUI/BatteryNumber").GetComponent<TextMesh>();
		while (battery.text != "1%") Game.Do("click Office/LeftDoorButton");
		if (!EnvMeshScript.IsLeftDoorClosed()) Game.Do("click Office/LeftDoorButton");
		Assert.Contains("sound Sounds/powerOut", Game.Do("wait 16"));
		Assert.False(EnvMeshScript.IsLeftDoorClosed());
		Assert.True(EnvMeshScript.IsDoorBreakdown());
		Assert.Equal(0f, Game.Find("Office/OfficeLight").GetComponent<Light>().intensity);
		Game.Do("send GameManager FlashlightTouch", "send GameManager ShowTabletTouch", "wait 0.1");
		Assert.False(PlayerInfo2.IsFlashLightOn());
		Assert.Null(Game.Find("Canvas/CCTVBackground"));
		Assert.DoesNotContain("sound Sounds/reset1", Game.Do("click FixAll"));
	}
}

public class GhostTests
{
	[Fact]
	public void AZombieAtAShutOfficeDoorIsSentBackToTheStartOfAPath()
	{
		Game.Load(2);
		// The loop runs at most 3000 steps of 0.1 seconds, about 300 seconds. Clicking FixAll each
		// step keeps a door breakdown from blocking the door buttons, and positions 10 and 11 are
		// the left and right office doors.
		for (int i = 0; i < 3000 && (GhostScript2.GetZombiePosition() < 10 || EnvMeshScript.IsDoorBreakdown()); i++) Game.Do("click FixAll", "wait 0.1");
		bool left = GhostScript2.GetZombiePosition() == 10;
		Game.Do(left ? "click Office/LeftDoorButton" : "click Office/RightDoorButton");
		Assert.True(left ? EnvMeshScript.IsLeftDoorClosed() : EnvMeshScript.IsRightDoorClosed());
		Game.Do("wait 0.8");
		Assert.True(GhostScript2.GetZombiePosition() >= 10);
		Game.Do("wait 0.4");
		// The zombie stays at the shut door through 0.8 seconds, then is back at position 6 by 1.2
		// seconds.
		Assert.Equal(6, GhostScript2.GetZombiePosition());
	}

	[Fact]
	public void AfterItsAttackTheSpiderIsNoLongerInTheOffice()
	{
		// Seed 2 fixes the random choices, so this run plays out the same way every time.
		Game.Load(2, 2);
		for (int i = 0; i < 3000 && !GhostScript2.IsSpiderInTheOffice(); i++) Game.Defend(0.1f);
		for (int i = 0; i < 300 && Game.Find("Canvas/SpiderSurprise") == null; i++) Game.Defend(0.1f);
		Assert.True(PlayerInfo2.IsFlashLightBreakdown());
		Assert.True(UIManager.IsInfraredRayBreakdown());
		Assert.False(GhostScript2.IsSpiderInTheOffice());
		// After its attack, the spider leaves the flashlight and the infrared ray broken and is
		// placed at NormalRoomGroup7's SpiderPos.
		Assert.Equal(Game.Find("EnvMesh/NormalRoomGroup7/SpiderPos").transform.position, Game.Find("SpiderGhost").transform.position);
	}

	[Fact]
	public void TheSkeletonInTheOfficeBreaksTheDoorsOpen()
	{
		Game.Load(2);
		Game.Do("click Office/LeftDoorButton");
		Assert.True(Game.WaitFor(GhostScript2.IsSkeletonInTheOffice, 300f));
		Assert.True(Game.WaitFor(() => Game.Find("Canvas/SkeletonSurprise") != null, 60f));
		Assert.True(EnvMeshScript.IsDoorBreakdown());
		Assert.False(EnvMeshScript.IsLeftDoorClosed());
		// With the doors broken, the left door button only sparks and the door stays open.
		Assert.Contains("sound Sounds/spark", Game.Do("click Office/LeftDoorButton"));
		Assert.False(EnvMeshScript.IsLeftDoorClosed());
	}
}

public class ClockTests
{
	[Fact]
	public void TheClockRingsEachHourAndTheSixthWinsTheNight()
	{
		Game.Load(2, 2);
		// The newline keeps this from matching longer names such as alarm3.
		string bell = "sound Sounds/alarm" + System.Environment.NewLine;
		Assert.DoesNotContain(bell, Game.Defend(79.9f));
		Assert.Contains(bell, Game.Defend(0.2f));
		// The first hour rings between 79.9 and 80.1 seconds. The night is then not won before
		// about 80.1 + 399.8 = 479.9 seconds, and Defend stops as soon as the level is no longer
		// 2.
		Assert.DoesNotContain("level", Game.Defend(399.8f));
		Assert.Contains("level 4 loaded", Game.Defend(0.3f));
	}
}
