/*
 * Builds the menu's objects in Host's world and attaches the game's scripts to them, with their
 * fields set. Every script is added before any frame runs, so Host wakes them all at the first
 * Step after Build. Program keeps the returned MainMenu so it can tap the buttons and read back
 * their state.
 */
using UnityEngine;

/// <summary>
/// The main menu as its scene holds it, built from the game's own scripts with their fields set.
/// </summary>
public class MainMenu
{
	public GameObject click0, click1, music, sound, moreGames, play, rateUsPanel, rateUs, dialog, quit, stay;

	public static GameObject Thing(string name, float x, float y, GameObject parent = null)
	{
		var thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, 0);
		thing.transform.parent = parent == null ? null : parent.transform;
		return thing;
	}

	public static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		GameObject button = Thing(name, x, y, parent);
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<BoxCollider2D>();
		return button;
	}

	public static MainMenu Build()
	{
		var menu = new MainMenu();
		// Keep the names Click0 and Click1: Utility.SoundCall0 and SoundCall1 find these sources
		// by name with GameObject.Find, so renaming them means the clicks are no longer found.
		menu.click0 = Thing("Click0", 0, -9);
		menu.click0.AddComponent<AudioSource>();
		menu.click1 = Thing("Click1", 0, -9);
		menu.click1.AddComponent<AudioSource>();

		menu.music = Button("Music", -6, 3);
		menu.music.AddComponent<AudioSource>();
		menu.music.AddComponent<Music>();
		menu.sound = Button("Sound", -4, 3);
		menu.sound.AddComponent<Sound>();
		menu.moreGames = Button("MoreGames", -2, -3);
		menu.moreGames.AddComponent<MoreFun>();
		menu.play = Button("Play", 0, -3);
		PlayCross playCross = menu.play.AddComponent<PlayCross>();
		playCross.buttonNumber = 1;
		playCross.scene = 2;
		// The four free buttons. RateUs and the cross of the quit dialog both receive this same
		// array as their colliders.
		GameObject[] frees = { menu.music, menu.sound, menu.moreGames, menu.play };

		menu.rateUsPanel = Thing("RateUsPanel", 4, 1);
		// The button is a child of the panel, so hiding the panel also takes the button out of
		// GameObject.Find and Physics2D.OverlapPoint, since both check activeInHierarchy.
		menu.rateUs = Button("RateUs", 4, 1, menu.rateUsPanel);
		RateUs rateUs = menu.rateUs.AddComponent<RateUs>();
		rateUs.colliders = frees;
		rateUs.parent = menu.rateUsPanel;

		menu.dialog = Thing("QuitDialog", 4, -2);
		menu.quit = Button("Tick", 3, -2, menu.dialog);
		menu.quit.AddComponent<Dialodue>().tick = true;
		menu.stay = Button("Cross", 5, -2, menu.dialog);
		menu.stay.AddComponent<Dialodue>().colls = frees;
		return menu;
	}
}
