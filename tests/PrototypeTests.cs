// The prototype night (level 5), through the example's commands.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PrototypeTests
{
	/// <summary>
	/// Looks up RoomScript on "Room" + n, for example Room13, the office.
	/// </summary>
	static RoomScript Room(int n) => Game.Find("Room" + n).GetComponent<RoomScript>();
	static GhostScript[] Ghosts() => new[] { Game.Find("Ghost0").GetComponent<GhostScript>(), Game.Find("Ghost1").GetComponent<GhostScript>(), Game.Find("Ghost2").GetComponent<GhostScript>() };

	[Fact]
	public void SpacePutsTheTabletOnAtTheOfficeAndTakesItOff()
	{
		Game.Load(5);
		Text text = Game.Find("Canvas/CCTVText").GetComponent<Text>();
		Assert.False(text.enabled);
		Game.Do("key Space");
		Assert.True(text.enabled);
		// Space opens the tablet at camera "2-5", the view from Room13.
		Assert.Equal("2-5", text.text);
		Assert.Equal(Game.Find("Room13").transform.position, Game.Find("Player").transform.position);
		Game.Do("key Space");
		Assert.False(text.enabled);
	}

	[Fact]
	public void TheKeysStepTheCameraAndTheFloorAndZoom()
	{
		Game.Load(5);
		Text text = Game.Find("Canvas/CCTVText").GetComponent<Text>();
		Transform player = Game.Find("Player").transform;
		Game.Do("key Space", "key D");
		Assert.Equal("2-6", text.text);
		Assert.Equal(Game.Find("Room14").transform.position, player.position);
		Game.Do("key E");
		Assert.Equal("3-6", text.text);
		Assert.Equal(Game.Find("Room23").transform.position, player.position);
		// Six A presses from 3-6 lead to 2-9, so stepping past the end of a floor also changes the
		// floor.
		Game.Do("key A", "key A", "key A", "key A", "key A", "key A");
		Assert.Equal("2-9", text.text);
		Assert.Equal(Game.Find("Room17").transform.position, player.position);
		Game.Do("key Q");
		Assert.Equal("1-9", text.text);
		Game.Do("hold W 1");
		// Holding W for one second zooms the camera to a field of view below 35.
		Assert.True(Game.Find("Player/Camera").GetComponent<Camera>().fieldOfView < 35f);
		// Closes the tablet that Space opened at the start of this test.
		Game.Do("key Space");
	}

	[Fact]
	public void ADoorButtonLocksTheDoorBetweenItsRoomsAndOpensIt()
	{
		Game.Load(5);
		Game.Do("click Office/Door10Button");
		// Door10Button locks one door, seen as door 0 from Room13 and as door 1 from Room10.
		Assert.True(Room(13).isTheDoorLocked(0));
		Assert.True(Room(10).isTheDoorLocked(1));
		Game.Do("click Office/Door10Button");
		Assert.False(Room(13).isTheDoorLocked(0));
		Assert.False(Room(10).isTheDoorLocked(1));
	}

	[Fact]
	public void ALightButtonTogglesItsLight()
	{
		Game.Load(5);
		Light light = Game.Find("Office/Light1").GetComponent<Light>();
		Game.Do("click Office/Light1Button");
		Assert.Equal(2.24f, light.intensity);
		Game.Do("click Office/Light1Button");
		Assert.Equal(0f, light.intensity);
	}

	[Fact]
	public void TheBatteryDrainsFasterWithDoorsClosedAndWhenEmptyOpensThemAndPutsOutTheLights()
	{
		Game.Load(5);
		Game.Do("wait 30.1");
		// At the first rate, one percent goes every 15 seconds, so 30.1 seconds leave 98.
		Assert.Equal(98, BatteryScript.batteryPer);
		foreach (int door in new[] { 10, 16, 12, 14, 4, 22 }) Game.Do($"click Office/Door{door}Button");
		Game.Do("click Office/Light1Button", "click Office/Light2Button", "wait 30");
		// With all six office doors and both lights on, 30 seconds take at least 15 percent.
		Assert.True(BatteryScript.batteryPer <= 98 - 15);
		Assert.True(Game.WaitFor(() => BatteryScript.batteryPer == 0, 200f));
		Game.Do("wait 0.1");
		Assert.False(Room(13).isTheDoorLocked(5));
		// An empty battery opens the office doors; afterwards the door buttons no longer lock
		// them.
		Assert.False(Room(4).isTheDoorLocked(4));
		Assert.Equal(0f, Game.Find("Office/Light1").GetComponent<Light>().intensity);
		Game.Do("click Office/Door4Button");
		Assert.False(Room(4).isTheDoorLocked(4));
		// a new game starts with a full battery that drains at the first rate
		Game.Load(5);
		Game.Do("wait 15.1");
		Assert.Equal(99, BatteryScript.batteryPer);
	}

	[Fact]
	public void TheGhostsWalkThroughUnlockedDoorsAndOneInTheOfficeEndsTheNight()
	{
		Game.Load(5);
		GhostScript[] ghosts = Ghosts();
		int[] start = { ghosts[0].currentPos, ghosts[1].currentPos, ghosts[2].currentPos };
		Game.Do("wait 41");
		// By 41 seconds, each of the three ghosts has left its start room.
		for (int i = 0; i < 3; i++) Assert.NotEqual(start[i], ghosts[i].currentPos);
		Assert.True(Game.WaitFor(() => System.Array.Exists(ghosts, g => g.currentPos == 13), 200f));
		// The game-over image's alpha uses the 0 to 255 scale; full means the night was lost.
		Assert.Equal(255f, Game.Find("Canvas/GameOver").GetComponent<RawImage>().color.a);
		// A lost night must not be won later, even 480 seconds on.
		Assert.DoesNotContain("youWinSound", Game.Do("wait 480"));
	}

	[Fact]
	public void LockedOfficeDoorsKeepTheGhostsOut()
	{
		Game.Load(5);
		foreach (int door in new[] { 10, 16, 12, 14, 4, 22 }) Game.Do($"click Office/Door{door}Button");
		Assert.DoesNotContain("gameOverSound", Game.Do("wait 150"));
		Assert.Equal(0f, Game.Find("Canvas/GameOver").GetComponent<RawImage>().color.a);
	}

	[Fact]
	public void AtTheFourHundredAndEightiethSecondTheNightIsWon()
	{
		Game.Load(5);
		GhostScript[] ghosts = Ghosts();
		int[] office = { 10, 16, 12, 14, 22, 4 }; // the rooms behind the office's doors 0 to 5
		string said = "";
		// the player locks each office door while a ghost stands behind it
		for (double end = Host.time + 479.9; Host.time < end; ) {
			for (int i = 0; i < 6; i++)
				if (Room(13).isTheDoorLocked(i) != System.Array.Exists(ghosts, g => g.currentPos == office[i])) Game.Do($"click Office/Door{office[i]}Button");
			said += Game.Do("wait 0.1");
		}
		Assert.Contains("sound cuckoo", said);
		Assert.DoesNotContain("gameOverSound", said);
		said = Game.Do("wait 0.3");
		Assert.Contains("sound youWinSound", said);
		Assert.DoesNotContain("level 1 loaded", said);
		Assert.DoesNotContain("level 1 loaded", Game.Do("wait 4.4"));
		// The start menu loads between 4.7 and 5.3 seconds after the loop ends.
		Assert.Contains("level 1 loaded", Game.Do("wait 0.6"));
		// a new night's ghosts move at the first interval, not the last hour's
		Game.Load(5);
		// Footsteps must not come within 39.9 seconds; a faster rate from the previous night would
		// bring them sooner.
		Assert.DoesNotContain("ghostFootstepSound", Game.Do("wait 39.9"));
	}
}
