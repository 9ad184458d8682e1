/*
 * Runs the built game on a level as a child process, feeds it input lines and checks the status
 * line printed after each frame, so lines[i] is normally the state after input line i. Any extra
 * line the game prints, such as the "open" line at lines[101], shifts the later indices by one.
 */
using System.Diagnostics;
using UnityEngine;
using Xunit;

public class JobsTest {
	static string[] Run(int level, string input) {
		var game = Process.Start(new ProcessStartInfo("dotnet", "Game.dll " + level) { RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(input);
		// Closing input ends the game's read loop, so ReadToEnd returns.
		game.StandardInput.Close();
		return game.StandardOutput.ReadToEnd().Split('\n');
	}

	static string Frames(int count) => new string('\n', count);

	static void Shows(string text, params string[] lines) {
		foreach (var line in lines) Assert.Contains(text, line);
	}

	[Fact]
	public void TwoFingersPanWithinClamp() {
		// Expects the second finger's move from (100, 100) to (250, 300), 150 by 200 pixels, to
		// give shift (1.5, 2) with the camera going the opposite way, and larger moves to stop at
		// 4.
		var lines = Run(1, "0 0 100 100\n0 0 250 300\n0 0 1000 1000\n0 0 0 0\n200 100\n0 0 100 100 5 5\n0 0 300 300 5 5\n");
		Shows("camera (-1.5, -2, -10) shift (1.5, 2)", lines[1]);
		Shows("camera (-4, -4, -10) shift (4, 4)", lines[2]);
		Shows("camera (4, 4, -10) shift (-4, -4)", lines[3], lines[4], lines[6]);
	}

	[Fact]
	public void ReleaseReturnsCamera() {
		var lines = Run(1, "0 0 100 100\n0 0 250 100\n\n\n0 0 100 100\n0 0 300 100\n\n");
		Shows("camera (-0.5, 0, -10) shift (0, 0)", lines[4]);
		Shows("camera (0, 0, -10)", lines[5]);
	}

	[Fact]
	public void HelpOpensByLevelAndSwitch() {
		var lines = Run(6, Frames(11) + "close\nlevel 7\n" + Frames(10) + "level 6\n" + Frames(10) + "level 5\n" + Frames(10));
		var later = Run(7, Frames(11) + "level 8\n" + Frames(10));
		Shows("lock True help True", lines[10], later[10]);
		Shows("lock False help False", lines[9], lines[11], lines[22], lines[33], lines[44], later[21]);
	}

	[Fact]
	public void PromoPlaysUntilClicked() {
		var lines = Run(1, Frames(101) + "decay\nlevel 2\n");
		Shows("played 1 button True promo True more False", lines[99]);
		Shows("played 2", lines[100]);
		Shows("open https://play.google.com", lines[101]);
		Shows("button False promo False more True", lines[103]);
	}

	[Fact]
	public void LensFollowsEnabled() {
		var lines = Run(1, "\nlens\nlens\n");
		Shows("lens False", lines[1]);
		Shows("lens True", lines[2]);
		// After one Frame has run Awake, each enabled change here sends OnDisable or OnEnable at
		// once; the test passes if neither throws.
		var lens = new LensCamera();
		new GameObject(lens);
		Engine.Frame(0.1m);
		lens.enabled = false;
		lens.enabled = true;
	}
}
