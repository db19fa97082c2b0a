/*
 * Builds the main menu afresh for every test with MainMenu.Build, then taps its buttons and the
 * buttons of other screens through Host. Each test checks the AppController flags, renderers,
 * audio, Host.log and loaded scene that follow. Sounding and Start help check scripts that act
 * when an object is enabled or started: the object is built inactive, then switched on and stepped
 * one frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 5: the main menu as the example builds it, and the buttons that move between screens.</summary>
public class MenuTests : GameTest
{
	readonly MainMenu menu;

	public MenuTests()
	{
		menu = MainMenu.Build();
	}

	static GameObject Sounding<T>(string name, GameObject parent = null) where T : MonoBehaviour, new()
	{
		GameObject thing = Thing(name, 0, 0, parent);
		thing.AddComponent<AudioSource>();
		thing.AddComponent<T>();
		return thing;
	}

	static void Start(GameObject thing)
	{
		thing.SetActive(true);
		Host.Step();
	}

	[Fact]
	public void Music_switch_turns_icon_music_and_flag_off_and_on()
	{
		Host.Step();
		// The menu music plays on the first frame.
		Assert.True(menu.music.audio.isPlaying);

		Tap(menu.music);
		Assert.False(AppController.music);
		Assert.False(menu.music.renderer.enabled);
		Assert.False(menu.music.audio.isPlaying);
		// A scene music object started while music is off stays silent; an instance made after
		// music is turned back on plays.
		GameObject sceneMusic = Sounding<MusicInAll>("SceneMusic");
		sceneMusic.SetActive(false);
		Start(sceneMusic);
		Assert.False(sceneMusic.audio.isPlaying);

		Tap(menu.music);
		Assert.True(AppController.music);
		Assert.True(menu.music.renderer.enabled);
		Assert.True(menu.music.audio.isPlaying);
		GameObject nextMusic = Object.Instantiate(sceneMusic, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		Start(nextMusic);
		Assert.True(nextMusic.audio.isPlaying);
	}

	[Fact]
	public void Sound_switch_silences_what_plays_on_enable_start_and_tap()
	{
		GameObject hidden = Thing("Hidden");
		hidden.SetActive(false);
		// These three sit under an inactive parent, so their enable and start happen only when
		// Start(hidden) switches it on.
		GameObject here = Sounding<SoundHere>("SoundHere", hidden);
		GameObject oven = Sounding<OvenSound>("Oven", hidden);
		GameObject splash = Sounding<DestroySplash>("Splash", hidden);
		GameObject clothes = Button("Upper", 6, 3);
		clothes.AddComponent<AudioSource>();
		clothes.AddComponent<Animator>();
		clothes.AddComponent<UpperOut>().remainningAll = Thing("Rest");
		GameObject[] sounds = { here, oven, splash, clothes };
		Host.Step();

		Tap(menu.sound);
		Assert.False(AppController.isSound);
		Assert.False(menu.sound.renderer.enabled);
		Start(hidden);
		Tap(clothes);
		Assert.DoesNotContain(sounds, s => s.audio.isPlaying);
		Assert.Equal(new[] { "Out" }, clothes.GetComponent<Animator>().triggers);

		Tap(menu.sound);
		Assert.True(AppController.isSound);
		Assert.True(menu.sound.renderer.enabled);
		// Switched off and on again so the existing objects are enabled a second time, now with
		// sound on. The oven stays silent then, while a fresh instance of it plays.
		hidden.SetActive(false);
		Start(hidden);
		Tap(clothes);
		Assert.All(new[] { here, splash, clothes }, s => Assert.True(s.audio.isPlaying));
		Assert.False(oven.audio.isPlaying);
		var nextOven = Object.Instantiate(oven, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		Start(nextOven);
		Assert.True(nextOven.audio.isPlaying);
	}

	[Fact]
	public void SoundHere_hides_itself_after_two_seconds_or_five_with_sond()
	{
		GameObject shortSound = Sounding<SoundHere>("Short");
		GameObject longSound = Sounding<SoundHere>("Long");
		longSound.GetComponent<SoundHere>().sond = true;
		Host.Step();

		// The short one is still shown at 1.9 seconds and gone by 2.1; the long one, with sond
		// set, lasts past 5.
		Run(1.9f);
		Assert.True(shortSound.activeSelf);
		Run(0.2f);
		Assert.False(shortSound.activeSelf);
		Assert.True(longSound.activeSelf);
		Run(3f);
		Assert.False(longSound.activeSelf);
	}

	[Fact]
	public void More_games_clicks_sends_the_event_and_opens_the_store_search()
	{
		Host.Step();
		Tap(menu.moreGames);

		Assert.True(menu.click0.audio.isPlaying);
		// The log holds the analytics event and then the store search, and click0 plays.
		Assert.Equal(new[] {
			"Android com.unity3d.player.UnityPlayer.currentActivity.generateGAEvent(UX, touch, MoreGames, null)",
			"OpenURL market://search?q=pub:GARVAVEX" }, Host.log);
	}

	[Fact]
	public void Rate_us_is_stored_as_0_then_saved_as_1_and_read_back_on_a_later_start()
	{
		// Music and play are locked so the check after rating can show that rating unlocks them.
		foreach (GameObject button in new[] { menu.music, menu.play }) button.collider2D.enabled = false;
		Host.Step();
		// The first start stores RateUs as 0; a tap makes it 1, and a rebuilt menu reads that back
		// into alreadyRated.
		Assert.Equal(0, PlayerPrefs.GetInt("RateUs", -1));
		Assert.Equal(0, AppController.alreadyRated);

		Tap(menu.rateUs);
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Assert.Contains("Android com.unity3d.player.UnityPlayer.currentActivity.generateGAEvent(UX, touch, RateUs, null)", Host.log);
		Assert.Equal("OpenURL market://details?id=com.garvavex.celebrity.pizza.chef", Host.log.Last());
		Assert.True(menu.music.collider2D.enabled && menu.play.collider2D.enabled);
		Assert.False(menu.rateUsPanel.activeSelf);

		Host.ClearScene();
		AppController.alreadyRated = 0;
		MainMenu.Build();
		Host.Step();
		Assert.Equal(1, AppController.alreadyRated);
	}

	[Fact]
	public void Quit_dialog_tick_quits_and_the_other_button_frees_the_menu_and_closes()
	{
		menu.play.collider2D.enabled = false;
		Host.Step();
		// Tapping quit logs Quit at once and shows the dialog; stay then unlocks play, hides the
		// dialog and logs no second Quit.
		Tap(menu.quit);
		Assert.Equal(new[] { "Quit" }, Host.log);
		Assert.True(menu.dialog.activeSelf);

		Tap(menu.stay);
		Assert.True(menu.play.collider2D.enabled);
		Assert.False(menu.dialog.activeSelf);
		Assert.Equal(new[] { "Quit" }, Host.log);
	}

	[Fact]
	public void A_tap_beside_a_button_does_nothing_and_one_on_it_loads_its_scene()
	{
		Host.Step();
		// A touch 0.6 right of the play button's centre misses it: nothing is logged and no click
		// sound plays.
		Host.Step(Host.TouchAt(menu.play.transform.position + new Vector3(0.6f, 0, 0), TouchPhase.Began));
		Assert.Empty(Host.log);
		Assert.False(menu.click0.audio.isPlaying);

		Tap(menu.play);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(menu.click0.audio.isPlaying);
	}

	[Fact]
	public void Buttons_between_screens_load_their_scenes_and_retry_clears_the_round()
	{
		GameObject panel = Thing("Panel");
		GameObject all = Thing("All");
		all.SetActive(false);
		PlayCross open = Button("Open", 6, 0, panel).AddComponent<PlayCross>();
		open.buttonNumber = 2;
		open.all = all;
		Button("Level", 6, 2).AddComponent<LevelButtons>().changeLevel = 5;
		NextLevel next = Button("Next", 6, -2).AddComponent<NextLevel>();
		next.scene = 7;
		Button("Home", 8, 0).AddComponent<HomeRetry>().home = true;
		Button("Retry", 8, 2).AddComponent<HomeRetry>().thisLevel = 4;
		Button("HomeFromLast", 8, -2).AddComponent<HomeFromLast>();
		Host.Step();

		// PlayCross with buttonNumber 2 shows all and hides the panel without loading a scene.
		Tap(open.gameObject);
		Assert.True(all.activeSelf);
		Assert.False(panel.activeSelf);
		Assert.Equal(0, Application.loadedLevel);
		Tap(GameObject.Find("Level"));
		Assert.Equal(5, Application.loadedLevel);
		Tap(next.gameObject);
		Assert.Equal(7, Application.loadedLevel);
		Application.LoadLevel(0);
		// Levell, sent as a message, loads scene 7 just as the tap does.
		next.gameObject.SendMessage("Levell");
		Assert.Equal(7, Application.loadedLevel);
		Tap(GameObject.Find("Home"));
		Assert.Equal(2, Application.loadedLevel);

		AppController.sliceAll = AppController.demoOver = true;
		AppController.scaleBar = 0.5f;
		AppController.pizzaNumber = 3;
		// Retry loads its scene and clears the round state set just before it.
		Tap(GameObject.Find("Retry"));
		Assert.Equal(4, Application.loadedLevel);
		Assert.False(AppController.sliceAll || AppController.demoOver);
		Assert.Equal(0, AppController.scaleBar);
		Assert.Equal(0, AppController.pizzaNumber);

		AppController.homeLast = true;
		// HomeFromLast loads scene 1, clears homeLast and sets chartBoostMainMenu.
		Tap(GameObject.Find("HomeFromLast"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(AppController.homeLast);
		Assert.True(AppController.chartBoostMainMenu);
	}
}
