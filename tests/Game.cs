// The tests' helper: loads a level through the example's builders and plays the example's commands as a player,
// giving back what the game printed meanwhile.
using System;
using System.IO;
using UnityEngine;

static class Game
{
	// each test is a new run of the game: the static state that no level load sets starts as the scripts declare it
	public static void Load(int level, int seed = 1)
	{
		// Statics outlive a test in the same process, so the game level is reset before each load.
		GlobalScript.SetGameLevel(0);
		Levels.Register();
		// A fixed seed makes the ghosts' random moves repeat, and some tests pass seed 2 to get
		// the run they need.
		UnityEngine.Random.InitState(seed);
		Host.Load(level);
	}

	public static string Do(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter said = new StringWriter();
		Console.SetOut(said);
		// The finally restores the console even when a command throws.
		try {
			foreach (string command in commands) Play.Run(command);
		} finally {
			Console.SetOut(console);
		}
		return said.ToString();
	}

	// waits a tenth of a second at a time until the condition holds, for at most the seconds given
	public static bool WaitFor(Func<bool> condition, float seconds)
	{
		for (float t = 0f; t < seconds && !condition(); t += 0.1f) Do("wait 0.1");
		return condition();
	}

	// plays the night as a player who keeps the zombie out: shuts the office door it stands at and fixes what is
	// broken, for at most the seconds given or until the night ends; gives back what was printed
	public static string Defend(float seconds)
	{
		string said = "";
		// The 1e-3 margin stops float drift from adding an extra step, so Defend(0.1) plays one
		// 0.1 s wait, not two.
		for (double end = Host.time + seconds - 1e-3; Host.time < end && Host.level == 2; ) {
			int zombie = GhostScript2.GetZombiePosition();
			// A broken door cannot be shut, so fixing comes first.
			if (EnvMeshScript.IsDoorBreakdown()) said += Do("click FixAll");
			else if (zombie == 10 && !EnvMeshScript.IsLeftDoorClosed()) said += Do("click Office/LeftDoorButton");
			else if (zombie == 11 && !EnvMeshScript.IsRightDoorClosed()) said += Do("click Office/RightDoorButton");
			said += Do("wait 0.1");
		}
		return said;
	}

	public static GameObject Find(string path) => GameObject.Find(path);
}
