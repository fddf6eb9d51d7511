// Plays the Unity player's part: builds each scene's objects as the editor would have set them, starts its script,
// runs an OnGUI frame for each click and loads the scene that Application.LoadLevel names.
// dotnet run --project example -- SCENE [Key=Value ...] [x,y ...]
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Built before Main runs; the Object constructor puts each one in Object's live list, where
	/// FindObjectOfType finds it.
	/// </summary>
	private static readonly SettingsGame settings = new SettingsGame();
	private static readonly ManagerSound sound = new ManagerSound { soundSource = new AudioSource(), btnClickSound = new AudioClip { name = "Click" } };
	/// <summary>
	/// Index 1 is MenuMusic, so ChangeBgMusic(1) plays it.
	/// </summary>
	private static readonly ManagerMusic music = new ManagerMusic { bgMusicSource = new AudioSource(), bgMusics = new[] { new AudioClip { name = "GameMusic" }, new AudioClip { name = "MenuMusic" } } };
	private static readonly GUISkin skin = new GUISkin();
	private static readonly Font font = new Font { name = "Font" };
	private static readonly Texture texture = new Texture { name = "Blank" };
	private static string current;
	private static MonoBehaviour script;

	public static void Main (string[] args)
	{
		Screen.width = 800;
		Screen.height = 480;
		// Each argument with exactly one '=' becomes a PlayerPrefs int before the first scene
		// starts, so Start reads it; a value that is not an integer makes int.Parse throw.
		foreach (string[] pref in args.Skip(1).Select(a => a.Split('=')).Where(p => p.Length == 2))
			PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
		Load(args[0]);
		foreach (string[] point in args.Skip(1).Select(a => a.Split(',')).Where(p => p.Length == 2)) {
			// Each "x,y" argument, in order, is one mouse-up at that point and then one OnGUI
			// frame.
			Event.current = new Event { type = EventType.MouseUp, mousePosition = new Vector2(int.Parse(point[0]), int.Parse(point[1])) };
			Call("OnGUI");
			// LoadLevel only records the name, so a change from current means the click loaded a
			// scene.
			if (Application.loadedLevelName != current)
				Load(Application.loadedLevelName);
		}
	}

	//Load
	private static void  Load (string scene)
	{
		Console.WriteLine("Scene " + scene);
		Application.loadedLevelName = current = scene;
		script = Build(scene);
		// A coroutine Start is stepped to its end, sleeping for each WaitForSeconds; a void Start
		// gives null.
		IEnumerator start = Call("Start") as IEnumerator;
		while (start != null && start.MoveNext())
			if (start.Current is WaitForSeconds wait)
				Thread.Sleep((int)(wait.seconds * 1000));
		// Start may load a scene itself, as Loading does, so Load recurses.
		if (Application.loadedLevelName != current)
			Load(Application.loadedLevelName);
	}

	//Build
	private static MonoBehaviour Build (string scene)
	{
		// A scene with no case, such as SelectLevel, gets no script, so Call does nothing there.
		switch (scene) {
			case "Loading": return new LoadingScript();
			case "Mainmenu": return new MainMenu { mainSkin = skin, bgTexture = texture, textFont = font };
			case "GameOver": return new GameOver { mainSkin = skin, textFont = font };
			case "GamePlayScene": return new Garage { cars = Enumerable.Range(1, 4).Select(Car).ToArray() };
			default: return null;
		}
	}

	//Car
	private static GameObject Car (int carNum)
	{
		GameObject car = new GameObject("Car" + carNum);
		car.SetActive(false);
		return car;
	}

	//Call
	private static object Call (string methodName)
	{
		// Only public methods are found; a missing method or a null script gives null.
		return script?.GetType().GetMethod(methodName)?.Invoke(script, null);
	}
}
