// The game's way in and out: intro, start menu, game over, you win and the quit screen, through the example's commands.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test begins with Game.Load, so each runs from a fresh level. GameObject.Find sees only
/// active objects, so a null from Game.Find means that object is hidden.
/// </summary>
public class LevelTests
{
	[Fact]
	public void TheIntroFadesInShowsAndFadesOutIntoTheStartMenu()
	{
		Game.Load(0);
		Game.Do("wait 1");
		// One second in, the fade image is already disabled.
		Assert.False(Game.Find("Canvas/Fade").GetComponent<RawImage>().enabled);
		Assert.DoesNotContain("level 1 loaded", Game.Do("wait 2.5"));
		// The start menu loads between 3.5 and 4.5 seconds after the intro begins.
		Assert.Contains("level 1 loaded", Game.Do("wait 1"));
	}

	[Fact]
	public void ALevelOfDifficultyOpensTheStoryboardAndFadesIntoTheNight()
	{
		Game.Load(1);
		Game.Do("click NewGame");
		Assert.Null(Game.Find("NewGame"));
		// Normal was built hidden, so this click reaches it only because clicking NewGame showed
		// it.
		Game.Do("click Normal", "wait 1");
		Assert.Equal(1, GlobalScript.GetGameLevel());
		Assert.NotEqual(0f, Game.Find("Storyboard/Door").transform.localEulerAngles.y);
		Assert.Null(Game.Find("Hard"));
		// Level 2 stays unloaded for 1 + 6 = 7 seconds after Normal is clicked, then loads within
		// one more second.
		Assert.DoesNotContain("level 2 loaded", Game.Do("wait 6"));
		Assert.NotNull(Game.Find("Baby"));
		Assert.Contains("level 2 loaded", Game.Do("wait 1"));
	}

	[Fact]
	public void CreditsThenReturnBringTheMenuBack()
	{
		Game.Load(1);
		Game.Do("click Credit");
		Assert.NotNull(Game.Find("Canvas/Credit"));
		Assert.Null(Game.Find("NewGame"));
		Game.Do("click Return");
		Assert.Null(Game.Find("Canvas/Credit"));
		Assert.NotNull(Game.Find("NewGame"));
	}

	[Fact]
	public void TheManualsPagesStayWithinTheirThirteen()
	{
		Game.Load(1);
		// PrevButton on the first page must leave Page0 shown. The 14 NextButton clicks that
		// follow would pass index 12, the last of the 13 pages.
		Game.Do("click Manual", "click PrevButton");
		Assert.NotNull(Game.Find("Canvas/Page0"));
		for (int i = 0; i < 14; i++) Game.Do("click NextButton");
		Assert.NotNull(Game.Find("Canvas/Page12"));
		Assert.Null(Game.Find("Canvas/Page11"));
		Game.Do("click PrevButton");
		Assert.NotNull(Game.Find("Canvas/Page11"));
		Game.Do("click Return");
		Assert.Null(Game.Find("Canvas/Page11"));
	}

	[Fact]
	public void QuitEndsTheRun()
	{
		Game.Load(1);
		Assert.Contains("quit", Game.Do("click Quit"));
		Assert.True(Host.quit);
	}

	[Fact]
	public void GameOverTurnsTheAxisThenGoesBackToTheStart()
	{
		Game.Load(3);
		Game.Do("wait 1");
		Assert.Equal(12f, Game.Find("Axis").transform.eulerAngles.y, 1);
		Assert.DoesNotContain("level 1 loaded", Game.Do("wait 8.9"));
		// The start menu comes back between 9.9 and 10.1 seconds into the game-over level.
		Assert.Contains("level 1 loaded", Game.Do("wait 0.2"));
	}

	[Fact]
	public void YouWinShowsTheEndingCreditThenGoesBackToTheStart()
	{
		Game.Load(4);
		string credit = "OVRPlayerController/OVRCameraRig/TrackingSpace/CenterEyeAnchor/OVRTrackerBounds/Canvas/EndingCredit";
		Game.Do("wait 4.9");
		Assert.Null(Game.Find(credit));
		Game.Do("wait 0.2");
		Assert.NotNull(Game.Find(credit));
		// The start menu stays away for 4.9 + 0.2 + 14.8 = 19.9 seconds, then loads by 20.1.
		Assert.DoesNotContain("level 1 loaded", Game.Do("wait 14.8"));
		Assert.Contains("level 1 loaded", Game.Do("wait 0.2"));
	}

	[Fact]
	public void TheQuitScreenFadesOutAndQuits()
	{
		Game.Load(6);
		Game.Do("wait 1");
		RawImage fade = Game.Find("Canvas/Fade").GetComponent<RawImage>();
		Assert.False(fade.enabled);
		// SendMessage calls EndScene by name. The fade turns on within 0.1 seconds, but the quit
		// comes only within the next second.
		Game.Do("send QuitScreen EndScene", "wait 0.1");
		Assert.True(fade.enabled);
		Assert.False(Host.quit);
		Assert.Contains("quit", Game.Do("wait 1"));
	}
}
