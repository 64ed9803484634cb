// Stands in for the Unity engine: the player's input, which the host sets for each frame, and the host's screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { A, D, E, Q, S, W, Space }

	public enum CursorLockMode { None, Locked, Confined }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		internal static readonly bool[] buttons = new bool[3], lastButtons = new bool[3];
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; internal set; } = new Vector3(Screen.width / 2, Screen.height / 2, 0f);

		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);
		public static bool GetKeyUp(KeyCode key) => !keys.Contains(key) && lastKeys.Contains(key);
		public static bool GetMouseButton(int button) => buttons[button];
		public static bool GetMouseButtonDown(int button) => buttons[button] && !lastButtons[button];
		public static bool GetMouseButtonUp(int button) => !buttons[button] && lastButtons[button];
		/// <summary>
		/// An axis that was never set reads 0 here, whereas Unity throws for an axis that is not
		/// set up in its Input Manager.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;

		internal static void EndFrame()
		{
			lastKeys.Clear();
			lastKeys.UnionWith(keys);
			buttons.CopyTo(lastButtons, 0);
			axes.Clear();
		}
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	public static class Cursor
	{
		public static CursorLockMode lockState { get; set; }
		public static bool visible { get; set; } = true;
	}
}
