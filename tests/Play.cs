using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, like Unity's, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the console player does: example's scene table, numbered clicks, a clock.
public static class Play {
	public static void From(string scene){
		Scenes.Register();
		Player.time = 0;
		Application.LoadLevel(scene);
		Player.Frame();
	}

	public static void Click(int number){
		Player.click = number;
		Player.Frame();
		Player.Frame();
	}

	// Clicks the first shown button with this label.
	public static void Click(string label){
		Match shown = Regex.Match(Player.screen, @"\[(\d+)\] " + Regex.Escape(label) + @"(\s\s|\n)");
		Assert.True(shown.Success, label + " is not on the screen:\n" + Player.screen);
		Click(int.Parse(shown.Groups[1].Value));
	}

	public static void Wait(float seconds){
		Player.time += seconds;
		Player.Frame();
	}
}
