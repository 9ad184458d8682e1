// The start: lays out a level's scene, then runs a frame for each input line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

static class Start {
	static LensCamera lens;
	static HelpShiftControl help;
	static DecayPromo promo;

	/// <summary>
	/// Engine.Load empties the scene and the pending timed calls, so "level N" rebuilds every
	/// object; curLevel is set before the scripts' Awake, which waits for the next Frame.
	/// </summary>
	static void Load(string level) {
		Engine.Load();
		GameController.curLevel = int.Parse(level);
		// The camera starts at (0, 0, -10), the position the tests expect once panning has ended.
		new GameObject(Camera.main = new Camera(), new CameraInput(), lens = new LensCamera { vewImage = new GameObject() }).transform.position = new Vector3(0, 0, -10);
		new GameObject(new DrawLineManager());
		new GameObject(help = new HelpShiftControl { HelpDialog = new GameObject { activeSelf = false } });
		new GameObject(promo = new DecayPromo { player = new VideoPlayer(), decayButton = new Button(), moreGames = new GameObject { activeSelf = false } });
	}

	static void Main(string[] args) {
		Load(args[0]);
		for (string line; (line = Console.ReadLine()) != null;) {
			// Cleared first, so command lines run as frames with no touch.
			Input.touches = new Touch[0];
			// Any other line is read as x y pairs: "0 0 100 100" gives touches at (0, 0) and (100,
			// 100), and an empty line gives none.
			if (line == "close") help.OnClose();
			else if (line == "decay") promo.OnDecay();
			else if (line == "lens") lens.enabled = !lens.enabled;
			else if (line.StartsWith("level ")) Load(line.Substring(6));
			else Input.touches = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).Chunk(2).Select(p => new Touch { position = new Vector2(p[0], p[1]) }).ToArray();
			// Each input line is 0.1 s of game time, so ten lines make one second.
			Engine.Frame(0.1m);
			Console.WriteLine($"camera {Camera.main.transform.position} shift {DrawLineManager.instance.pointShift} lock {DrawLineManager.instance.lockInput} help {help.HelpDialog.activeSelf} played {promo.player.played} button {promo.decayButton.interactable} promo {Engine.scene.Contains(promo.gameObject)} more {promo.moreGames.activeSelf} lens {lens.vewImage.activeSelf}");
		}
	}
}
