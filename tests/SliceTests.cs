/*
 * Drives the fruit-slicing round end to end through a frame-stepped Host. The constructor builds
 * inactive templates under a hidden Prefabs object and wires the intro, starter, spawner,
 * countdown, bar and end screens together. Every test calls Begin first to walk the intro-to-start
 * sequence, then advances frames with Host.Step or Run and asserts on active flags, velocities and
 * the static AppController and Timer fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 9: fruit slicing.</summary>
public class SliceTests : GameTest
{
	const int FruitLayer = 8;
	GameObject intro, starter, spawner, bar, timer, clock, wellDone, timeOver, sond;

	public SliceTests()
	{
		GameObject prefabs = Thing("Prefabs");
		// Deactivating the parent keeps the fruit, halves and splash templates out of play, and
		// Live skips them because they are not active in the hierarchy.
		prefabs.SetActive(false);
		GameObject fruit = Thing("Fruit", 0, 0, prefabs);
		fruit.layer = FruitLayer;
		fruit.AddComponent<BoxCollider2D>();
		fruit.AddComponent<Rigidbody2D>();
		Slice slice = fruit.AddComponent<Slice>();
		// Mask with only bit 8 set (value 256), matching the fruit's layer.
		slice.layer = 1 << FruitLayer;
		// With these forces the halves test expects velocities of (-3, 4) for the left half and
		// (3, 4) for the right half.
		slice.xForce = 3;
		slice.yForce = 4;
		slice.leftChild = Thing("LeftHalf", 0, 0, prefabs);
		slice.rightChild = Thing("RightHalf", 0, 0, prefabs);
		slice.leftChild.AddComponent<Rigidbody2D>();
		slice.rightChild.AddComponent<Rigidbody2D>();
		slice.mySplash = Thing("Splash", 0, 0, prefabs);
		slice.mySplash.AddComponent<AudioSource>();
		slice.mySplash.AddComponent<DestroySplash>();

		wellDone = Hidden("WellDone");
		timeOver = Hidden("TimeOver");
		sond = Hidden("WellDoneSound");
		clock = Hidden("Clock");
		spawner = Hidden("Spawner");
		InstantiateFruit spawn = spawner.AddComponent<InstantiateFruit>();
		spawn.fruit = new[] { fruit };
		// Spawn point (2, -3); the spawner test expects the first fruit there with an x velocity
		// of -10.
		spawn.x = 2;
		spawn.y = -3;
		spawn.xForce = -10;
		spawn.yminForce = 8;
		spawn.ymaxForce = 12;
		bar = Thing("Bar", -6, 4);
		BarFilling filling = bar.AddComponent<BarFilling>();
		filling.weldone = wellDone;
		filling.sond = sond;
		filling.clock = clock;
		filling.instantiateFruits = spawner;
		timer = Hidden("Timer");
		filling.timer = timer;
		Timer countdown = timer.AddComponent<Timer>();
		countdown.timeOver = timeOver;
		countdown.instantiateFruits = spawner;
		countdown.clock = clock;
		countdown.barRed = bar;
		countdown.timer = 150;
		countdown.fontSize = 30;
		countdown.testFont = new GUIStyle();

		starter = Thing("StartSlice");
		starter.AddComponent<Animator>();
		starter.AddComponent<StartingSlice>().they = new[] { spawner, timer, clock };
		intro = Thing("ReadyToSlice");
		intro.AddComponent<ReadyToSlice>().next = starter;
		Host.Step();
	}

	static GameObject Hidden(string name)
	{
		GameObject thing = Thing(name);
		thing.SetActive(false);
		return thing;
	}

	static GameObject[] Live(string name)
	{
		// Objects that are inactive, or that sit under an inactive parent, are excluded, so counts
		// reflect only fruit in play.
		return Host.objects.Where(o => o.name == name && o.activeInHierarchy).ToArray();
	}

	void Begin()
	{
		// The order matters: AtLast must set the starter's Slice trigger, and only Come then shows
		// the spawner, timer and clock and hides the starter.
		intro.SendMessage("AtLast");
		Assert.Equal(new[] { "Slice" }, starter.GetComponent<Animator>().triggers);
		starter.SendMessage("Come");
		Assert.True(spawner.activeSelf && timer.activeSelf && clock.activeSelf);
		Assert.False(starter.activeSelf);
	}

	[Fact]
	public void A_round_sliced_until_the_bar_is_full_shows_well_done()
	{
		Begin();
		int sliced = 0;
		// The 10000-frame cap ends the loop even if well done never appears.
		for (int frame = 0; frame < 10000 && !wellDone.activeSelf; frame++)
		{
			GameObject fruit = GameObject.Find("Fruit");
			if (fruit == null) { Host.Step(); continue; }
			Host.Step(Host.TouchAt(fruit.transform.position, TouchPhase.Began));
			sliced++;
		}
		Assert.True(wellDone.activeSelf && sond.activeSelf);
		// Each slice adds 0.01 to scaleBar, as the halves test shows, so about 100 slices fill the
		// bar to 1; the range allows two extra.
		Assert.InRange(sliced, 100, 102);
		Assert.True(AppController.sliceAll);
		Assert.Equal(1, AppController.scaleBar);
		Assert.False(spawner.activeSelf || clock.activeSelf || timer.activeSelf);
		Assert.False(timeOver.activeSelf);
	}

	[Fact]
	public void A_round_left_until_time_runs_out_shows_time_over_and_a_full_bar_no_longer_wins()
	{
		// Set before Begin so the countdown starts from 8 and reads "07" after 0.1 s.
		timer.GetComponent<Timer>().timer = 8;
		Begin();
		Run(0.1f);
		Assert.Equal("07", Timer.totalTime);
		Run(8);
		Assert.True(timeOver.activeSelf);
		Assert.False(timer.activeSelf || clock.activeSelf || spawner.activeSelf);

		// Setting sliceAll after time over must not bring up well done.
		AppController.sliceAll = true;
		Run(0.1f);
		Assert.False(wellDone.activeSelf);
	}

	[Fact]
	public void The_spawner_throws_a_fruit_each_second_toward_the_centre_until_it_is_hidden()
	{
		Begin();
		Run(5.1f);
		GameObject[] fruits = Live("Fruit");
		// One fruit per second, so 5.1 s yields 5.
		Assert.Equal(5, fruits.Length);
		Assert.Equal(new Vector3(2, -3, 0), fruits[0].transform.position);
		Assert.Equal(-10, fruits[0].rigidbody2D.velocity.x);
		foreach (GameObject fruit in fruits)
		{
			Vector2 push = fruit.rigidbody2D.velocity;
			// The x velocity is opposite in sign to the x position, so each fruit heads toward x =
			// 0.
			Assert.True(push.x * fruit.transform.position.x < 0 && push.x >= -10 && push.x <= 10);
			Assert.InRange(push.y, 8, 12);
		}

		spawner.SetActive(false);
		Run(5);
		// Fruit already thrown stay live because nothing destroys them here; the upper bound of 6
		// allows one more.
		Assert.InRange(Live("Fruit").Length, 5, 6);
	}

	[Fact]
	public void A_touched_fruit_splits_into_halves_thrown_apart_and_a_splash()
	{
		Begin();
		Run(1.1f);
		GameObject fruit = GameObject.Find("Fruit");
		Vector3 where = fruit.transform.position;
		// A 0.4 offset lies inside the default 1×1 box collider, and a Moved touch also slices.
		Host.Step(Host.TouchAt(where + new Vector3(0.4f, 0.4f, 0), TouchPhase.Moved));

		Assert.Empty(Live("Fruit"));
		Assert.Equal(0.01f, AppController.scaleBar);
		// The bar's localScale follows scaleBar only after a further step.
		Host.Step();
		Assert.Equal(new Vector3(0.01f, 1, 0), bar.transform.localScale);
		GameObject left = GameObject.Find("LeftHalf"), right = GameObject.Find("RightHalf"), splash = GameObject.Find("Splash");
		Assert.Equal(where, left.transform.position);
		Assert.Equal(new Vector2(-3, 4), left.rigidbody2D.velocity);
		Assert.Equal(new Vector2(3, 4), right.rigidbody2D.velocity);
		Assert.Equal(where, splash.transform.position);
		Assert.True(splash.audio.isPlaying);

		// AtLast lets DestroySplash remove the splash on the next step.
		splash.SendMessage("AtLast");
		Host.Step();
		Assert.Empty(Live("Splash"));
	}

	[Fact]
	public void A_fallen_fruit_is_destroyed_and_the_trail_follows_the_finger()
	{
		Begin();
		GameObject bottom = Thing("Bottom", 0, -6);
		bottom.AddComponent<DestroyFruits>();
		GameObject trail = Thing("Trail");
		trail.AddComponent<TrailRendererTry>();
		GameObject particles = Thing("Particles");
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<Renderer>();
		SetParticleSortingLayer sorting = particles.AddComponent<SetParticleSortingLayer>();
		sorting.sortingLayerName = "Fruits";
		sorting.sortOrder = 3;
		Run(1.1f);
		Assert.Equal("Fruits", particles.renderer.sortingLayerName);
		Assert.Equal(3, particles.renderer.sortingOrder);

		// The trigger contact is sent directly rather than waiting for the fruit to fall.
		bottom.SendMessage("OnTriggerEnter2D", GameObject.Find("Fruit").collider2D);
		Host.Step();
		Assert.Empty(Live("Fruit"));

		Host.Step(Host.TouchAt(new Vector3(-4, 2, 0), TouchPhase.Moved));
		Host.Step();
		Assert.Equal(new Vector3(-4, 2, 0), trail.transform.position);
	}
}
