/*
 * Checks the level map, the end-of-level panel and camera, and the advert button. Each test builds
 * its scene from buttons, sends the messages the scripts answer, and then reads PlayerPrefs,
 * AppController and Host.log. Map builds the Girl with seven locked level buttons. Tests that need
 * a second start clear the scene and call Map again against the same saved values.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 6 to 8: saved progress on the level map, the finish panel and photo, the end-of-level advert.</summary>
public class LevelEndTests : GameTest
{
	/// <summary>
	/// One saved key per level; index i belongs to level i + 1.
	/// </summary>
	static readonly string[] keys = { "1st", "2nd", "3rd", "4th", "5th", "6th", "7th" };

	static Girl Map()
	{
		GameObject girl = Thing("Girl", 2, 2);
		girl.AddComponent<Animator>();
		Girl script = girl.AddComponent<Girl>();
		script.colliders = Enumerable.Range(0, 7).Select(i => Button("Level" + (i + 1), i - 3, -3)).ToArray();
		// All locked, so Open shows only what CollsActive unlocks.
		foreach (GameObject button in script.colliders) button.collider2D.enabled = false;
		Host.Step();
		return script;
	}

	static bool[] Open(Girl girl)
	{
		return girl.colliders.Select(c => c.collider2D.enabled).ToArray();
	}

	[Fact]
	public void A_finished_level_is_saved_and_the_map_opens_up_to_it()
	{
		Application.LoadLevel(5);
		GameObject done = Thing("Done");
		done.SetActive(false);
		GameObject wellDone = Thing("WellDone");
		WellDone script = wellDone.AddComponent<WellDone>();
		script.done = done;
		script.colliders = new[] { Button("Tool", 3, 3) };
		Host.Step();

		// With scene 5 loaded, WeldoneLast is expected to write 1 to the fourth key only and 0 to
		// the others.
		wellDone.SendMessage("WeldoneLast");
		Assert.True(done.activeSelf);
		Assert.False(script.colliders[0].collider2D.enabled);
		Assert.False(wellDone.activeSelf);
		Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 0 }, keys.Select(k => PlayerPrefs.GetInt(k, -1)));

		Host.ClearScene();
		// A cleared level array makes the map rely on the saved keys alone: it sets trigger "4"
		// and opens levels 1 to 4.
		AppController.level = new int[7];
		Girl girl = Map();
		Assert.Equal(new[] { "4" }, girl.GetComponent<Animator>().triggers);
		girl.gameObject.SendMessage("CollsActive");
		Assert.Equal(new[] { true, true, true, true, false, false, false }, Open(girl));
	}

	[Fact]
	public void A_first_start_stores_the_missing_keys_and_opens_level_one()
	{
		Girl girl = Map();
		Assert.Equal(new[] { "1" }, girl.GetComponent<Animator>().triggers);
		// With no saved keys, the first start writes 0 for all seven levels and for Done.
		Assert.All(keys.Append("Done"), k => Assert.Equal(0, PlayerPrefs.GetInt(k, -1)));
		girl.gameObject.SendMessage("CollsActive");
		Assert.Equal(new[] { true, false, false, false, false, false, false }, Open(girl));
	}

	[Fact]
	public void Level_seven_open_saves_Done_and_a_later_start_opens_every_level_at_the_last_spot()
	{
		PlayerPrefs.SetInt("7th", 1);
		Girl girl = Map();
		Assert.Equal(new[] { "7" }, girl.GetComponent<Animator>().triggers);
		Assert.Equal(1, PlayerPrefs.GetInt("Done"));
		// On the start that first saves Done, no level is unlocked. The next start skips the
		// animation, opens all seven levels and puts the girl at (-0.83, 1.59).
		Assert.DoesNotContain(true, Open(girl));

		Host.ClearScene();
		girl = Map();
		Assert.Empty(girl.GetComponent<Animator>().triggers);
		Assert.False(girl.GetComponent<Animator>().enabled);
		Assert.True(Open(girl).All(open => open));
		Assert.Equal(new Vector3(-0.83f, 1.59f, 0), girl.transform.position);
	}

	static GameObject Camera(out GameObject home)
	{
		GameObject camera = Button("Camera", 4, 3);
		camera.AddComponent<AudioSource>();
		home = Button("Home", 6, 3);
		camera.AddComponent<ClickCamera>().homeBtn = home;
		return camera;
	}

	[Fact]
	public void Done_shows_the_camera_which_saves_numbered_photos_and_gives_them_to_the_gallery()
	{
		GameObject panel = Thing("Panel");
		GameObject done = Button("DoneButton", 0, 0, panel);
		Done script = done.AddComponent<Done>();
		script.sond = Thing("Sound");
		script.chartBoostHere = Thing("Chartboost");
		script.camera = Camera(out GameObject home);
		foreach (GameObject shown in new[] { script.sond, script.chartBoostHere, script.camera }) shown.SetActive(false);
		Host.Step();

		Tap(done);
		Assert.True(script.sond.activeSelf && script.chartBoostHere.activeSelf && script.camera.activeSelf);
		Assert.True(AppController.homeLast);
		Assert.False(panel.activeSelf);
		// Four parent steps up from the persistent data path land under Host.deviceRoot, which the
		// base class deletes before each test, so the folder existing shows that Done creates it.
		string folder = Path.GetFullPath(Application.persistentDataPath + "/../../../../DCIM/CelebrityPizzaChef");
		Assert.Equal(Path.Combine(Host.deviceRoot, "DCIM", "CelebrityPizzaChef"), folder);
		Assert.True(Directory.Exists(folder));
		Assert.Equal(0, PlayerPrefs.GetInt("ScreenShot", -1));

		Host.Step();
		// The first shot writes file 0, moves the counter to 1, and hides the camera and the home
		// button.
		Tap(script.camera);
		Assert.False(script.camera.renderer.enabled || home.activeSelf);
		Assert.True(File.Exists(Path.Combine(folder, "CelebrityPizzaChef0.png")));
		Assert.Equal(1, PlayerPrefs.GetInt("ScreenShot"));
		Run(1);
		Tap(script.camera);
		// A tap one second later adds no file. By just under two seconds the camera and home
		// return, the shutter plays, and the gallery refresh for file 0 is the last log line.
		Assert.Single(Directory.GetFiles(folder));
		Run(0.98f);
		Assert.True(script.camera.renderer.enabled && home.activeSelf);
		Assert.True(script.camera.audio.isPlaying);
		Assert.Equal("Android com.garvavex.galleryupdate.GalleryUpdate.GalleryRefresh(com.unity3d.player.UnityPlayer.currentActivity, "
			+ Application.persistentDataPath + "/../../../../DCIM/CelebrityPizzaChef/CelebrityPizzaChef0.png)", Host.log.Last());

		Tap(script.camera);
		Assert.True(File.Exists(Path.Combine(folder, "CelebrityPizzaChef1.png")));
		Host.ClearScene();
		GameObject later = Camera(out home);
		// The counter lives in PlayerPrefs, so a camera in a new scene carries on with file 2.
		Host.Step();
		Tap(later);
		Assert.True(File.Exists(Path.Combine(folder, "CelebrityPizzaChef2.png")));
		Assert.Equal(3, PlayerPrefs.GetInt("ScreenShot"));
	}

	[Fact]
	public void The_shutter_stays_silent_while_music_is_off()
	{
		// With music off, the home button still comes back but the shutter stays silent.
		AppController.music = false;
		GameObject camera = Camera(out GameObject home);
		Host.Step();
		Tap(camera);
		Run(2);
		Assert.True(home.activeSelf);
		Assert.False(camera.audio.isPlaying);
	}

	[Fact]
	public void The_level_end_asks_AdMob_for_an_advert_and_its_button_goes_back_to_the_map()
	{
		Clicks();
		Thing("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
		GameObject button = Button("DoneButton", 1, 1);
		button.AddComponent<DoneButton>();
		Host.Step();
		// The AdMob script logs one line on start when no interstitial is loaded.
		Assert.Equal(new[] { "AdMob interstitial is not loaded" }, Host.log);

		Tap(button);
		Assert.True(Playing("Click1"));
		Assert.True(AppController.chartBoostMainMenu);
		Assert.Equal(2, Application.loadedLevel);
	}
}
