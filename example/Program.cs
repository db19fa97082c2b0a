/*
 * Drives the menu frame by frame through Host. Each tap is a one-frame touch at the button's world
 * point, followed by a frame without touches. Report then prints the shared switches, the saved
 * RateUs value, the loaded scene, the sounding sources and whether each panel is shown.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the main menu: loads it, taps each button once and prints what each tap did.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host.Reset();
		// LoadLevel runs before Build, so the first report shows scene 1. The scripts Build adds
		// wake at the Step that follows.
		Application.LoadLevel(1);
		MainMenu menu = MainMenu.Build();
		Host.Step();
		Report("menu loaded", menu);
		Tap("Music", menu.music, menu);
		Tap("Music", menu.music, menu);
		Tap("Sound", menu.sound, menu);
		Tap("Sound", menu.sound, menu);
		Tap("More games", menu.moreGames, menu);
		Tap("Rate us", menu.rateUs, menu);
		Tap("Tick on the quit dialog", menu.quit, menu);
		Tap("Cross on the quit dialog", menu.stay, menu);
		Tap("Play", menu.play, menu);
	}

	static void Tap(string what, GameObject button, MainMenu menu)
	{
		// A click is short: it has ended before the next tap.
		menu.click0.audio.Stop();
		menu.click1.audio.Stop();
		Console.WriteLine("-- tap " + what);
		// TouchAt turns the button's world point into screen pixels, and
		// Utility.getPositionVector2 maps them back through the same camera, so the touch lands
		// inside the button's collider.
		Host.Step(Host.TouchAt(button.transform.position, TouchPhase.Began));
		Host.Step();
		Report("after it", menu);
	}

	static void Report(string when, MainMenu menu)
	{
		// Only these three objects hold an AudioSource. The playing list names those whose
		// isPlaying is set.
		GameObject[] sounds = { menu.click0, menu.click1, menu.music };
		Console.WriteLine("   " + when + ": music " + AppController.music + ", sound " + AppController.isSound
			+ ", music icon " + menu.music.renderer.enabled + ", sound icon " + menu.sound.renderer.enabled
			+ ", RateUs saved " + PlayerPrefs.GetInt("RateUs", -1) + ", scene " + Application.loadedLevel
			+ ", playing [" + string.Join(", ", sounds.Where(s => s.audio.isPlaying).Select(s => s.name)) + "]"
			+ ", rate-us panel " + menu.rateUsPanel.activeSelf + ", quit dialog " + menu.dialog.activeSelf);
	}
}
