/// <summary>
/// Holds the chosen game level in one static field, 0 by default.
/// </summary>
public static class GlobalScript
{
	static int gameLevel = 0;

	public static int GetGameLevel () {
		return gameLevel;
	}

	public static void SetGameLevel (int i) {
		gameLevel = i;
	}
}
