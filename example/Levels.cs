// The example's levels, as the build settings list them, built in code as their scenes would hold them:
// plain placeholder objects with no art, named as the scripts find them, with the components the scripts use.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

	public static void Register()
	{
		Add(0, Intro);
		Add(1, StartMenu);
		Add(2, Night);
		Add(3, GameOver);
		Add(4, YouWin);
		Add(5, PrototypeNight);
		Add(6, QuitScreen);
	}

	static void Add(int level, System.Action build)
	{
		Host.Register(level, () => {
			made.Clear();
			build();
		});
	}

	// the object at a path of names, made with its parents where they are missing; position is in the world
	static GameObject O(string path, Vector3 position = default)
	{
		if (made.TryGetValue(path, out GameObject g)) return g;
		int slash = path.LastIndexOf('/');
		g = new GameObject(path.Substring(slash + 1));
		if (slash > 0) g.transform.parent = O(path.Substring(0, slash)).transform;
		g.transform.position = position;
		made[path] = g;
		return g;
	}

	// an object that a raycast handles: its tag and a BoxCollider
	static GameObject Hit(string path, string tag, Vector3 position)
	{
		GameObject g = O(path, position);
		g.tag = tag;
		g.AddComponent<BoxCollider>();
		return g;
	}

	// a point in the direction of yaw and pitch from a place
	static Vector3 At(Vector3 from, float yaw, float pitch, float distance)
	{
		return from + Quaternion.Euler(pitch, yaw, 0f) * new Vector3(0f, 0f, distance);
	}

	static RawImage Image(string path, Color color)
	{
		RawImage image = O(path).AddComponent<RawImage>();
		image.color = color;
		return image;
	}

	static Text Label(string path)
	{
		return O(path).AddComponent<Text>();
	}

	// a placeholder clip named after the field that holds the sound
	static AudioSource Sound(GameObject g, string name)
	{
		AudioSource source = g.AddComponent<AudioSource>();
		source.clip = new AudioClip { name = name };
		source.playOnAwake = false;
		return source;
	}

	static GameObject Hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	static void Intro()
	{
		O("Intro").AddComponent<SceneFadeInOut>().tex = Image("Canvas/Fade", Color.black);
	}

	static void StartMenu()
	{
		Vector3 eye = new Vector3(0f, 1f, 0f);
		GameObject cam = O("Camera", eye);
		cam.tag = "MainCamera";
		GameObject menu = O("StartScene");
		StartSceneBG bg = menu.AddComponent<StartSceneBG>();
		menu.AddComponent<StartSceneFade>().tex = Image("Canvas/Fade", Color.black);
		bg.cam = cam.AddComponent<Camera>();
		bg.startGameButton = Hit("NewGame", "NewGame", At(eye, 0f, 0f, 10f));
		bg.creditButton = Hit("Credit", "Credit", At(eye, 20f, 0f, 10f));
		bg.quitGameButton = Hit("Quit", "Quit", At(eye, 40f, 0f, 10f));
		bg.manualButton = Hit("Manual", "Manual", At(eye, -20f, 0f, 10f));
		bg.highButton = Hidden(Hit("Hard", "Hard", At(eye, -40f, 0f, 10f)));
		bg.middleButton = Hidden(Hit("Normal", "Normal", At(eye, -60f, 0f, 10f)));
		bg.lowButton = Hidden(Hit("Easy", "Easy", At(eye, -80f, 0f, 10f)));
		bg.returnButton = Hidden(Hit("Return", "Return", At(eye, 60f, 0f, 10f)));
		bg.nextButton = Hidden(Hit("NextButton", "NextButton", At(eye, 80f, 0f, 10f)));
		bg.prevButton = Hidden(Hit("PrevButton", "PrevButton", At(eye, 100f, 0f, 10f)));
		bg.creditImage = Image("Canvas/Credit", Color.white);
		Hidden(bg.creditImage.gameObject);
		bg.pages = new GameObject[13];
		for (int i = 0; i < bg.pages.Length; i++) bg.pages[i] = Hidden(Image("Canvas/Page" + i, Color.white).gameObject);
		bg.title = O("Title");
		bg.storyboard = O("Storyboard", At(eye, 180f, 0f, 10f));
		bg.storybard2 = O("Storyboard/Door", At(eye, 180f, 0f, 9f)).AddComponent<RotateDoor>();
		bg.texture = new Texture { name = "texture" };
		bg.leapmotionManual = O("LeapmotionManual");
		bg.gameDescription = Image("Canvas/GameDescription", Color.white);
		bg.baby = Hidden(O("Baby"));
		bg.bgm = Sound(menu, "bgm");
		bg.buttonPress = Sound(menu, "buttonPress");
		bg.doorSound = Sound(menu, "doorSound");
	}

	static void GameOver()
	{
		O("GameOver").AddComponent<GameOverScene>();
		O("Axis");
	}

	static void YouWin()
	{
		O("YouWin").AddComponent<YouWinScene>();
		O("Me");
		Image("OVRPlayerController/OVRCameraRig/TrackingSpace/CenterEyeAnchor/OVRTrackerBounds/Canvas/EndingCredit", Color.white);
	}

	static void QuitScreen()
	{
		O("QuitScreen").AddComponent<QuitGameScene>().tex = Image("Canvas/Fade", Color.black);
	}
}
