// The example's start: registers the game's levels, loads the one given as the first argument (0 when none),
// then reads the player's commands from standard input, one a line, and runs frames as they say.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Play
{
	public static void Main(string[] args)
	{
		Levels.Register();
		Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) {
				Host.Print("exception " + e);
			}
		}
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static GameObject Named(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null) Console.WriteLine($"error: no active object {name}");
		return g;
	}

	// one command: wait S, look NAME, click NAME, drag DX DY, key K, hold K S, send NAME METHOD, show NAME
	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		GameObject g;
		KeyCode key;
		switch (w[0] + w.Length) {
		case "wait2":
			Host.Run(Number(w[1]));
			break;
		case "look2":
		case "click2":
			if ((g = Named(w[1])) == null) return;
			if (Camera.main == null) {
				Console.WriteLine("error: this level has no main camera");
				return;
			}
			Camera.main.transform.LookAt(g.transform.position);
			Host.SetMousePosition(Screen.width / 2, Screen.height / 2);
			if (w[0] == "click") Press(() => Host.SetMouseButton(0, true), () => Host.SetMouseButton(0, false));
			break;
		case "drag3":
			Host.SetMouseButton(0, true);
			Host.Frame();
			Host.SetAxis("Mouse X", Number(w[1]));
			Host.SetAxis("Mouse Y", Number(w[2]));
			Press(() => { }, () => Host.SetMouseButton(0, false));
			break;
		case "key2":
		case "hold3":
			if (!Enum.TryParse(w[1], true, out key)) {
				Console.WriteLine($"error: no key {w[1]}");
				return;
			}
			Host.SetKey(key, true);
			Host.Run(w.Length == 3 ? Number(w[2]) : 0f);
			Press(() => { }, () => Host.SetKey(key, false));
			break;
		case "send3":
			if ((g = Named(w[1])) == null) return;
			try {
				g.SendMessage(w[2]);
			} catch (MissingMethodException e) {
				Console.WriteLine("error: " + e.Message);
			}
			break;
		case "show2":
			if ((g = Named(w[1])) != null) Show(g);
			break;
		default:
			Console.WriteLine($"error: unknown command {line}");
			break;
		}
	}

	// a frame with the input pressed, then a frame with it released
	static void Press(Action down, Action up)
	{
		down();
		Host.Frame();
		up();
		Host.Frame();
	}

	static void Show(GameObject g)
	{
		string s = $"{g.name} active={g.activeSelf} position={g.transform.position} angles={g.transform.eulerAngles}";
		if (g.GetComponent<TextMesh>() != null) s += $" text={g.GetComponent<TextMesh>().text}";
		if (g.GetComponent<Text>() != null) s += $" text={g.GetComponent<Text>().text} enabled={g.GetComponent<Text>().enabled}";
		if (g.GetComponent<Light>() != null) s += $" intensity={g.GetComponent<Light>().intensity}";
		if (g.GetComponent<Camera>() != null) s += $" fieldOfView={g.GetComponent<Camera>().fieldOfView}";
		if (g.GetComponent<Renderer>() != null) s += $" material={g.GetComponent<Renderer>().material?.name}";
		if (g.GetComponent<RawImage>() != null) s += $" color={g.GetComponent<RawImage>().color} enabled={g.GetComponent<RawImage>().enabled}";
		if (g.GetComponent<Animation>() != null) s += $" animation={Host.LastAnimation(g.GetComponent<Animation>())}";
		Host.Print(s);
	}
}
