/*
 * Builds small scenes from plain objects and buttons, wires the dress-up and kitchen scripts to
 * them, then drives touches frame by frame through Host.Step. After each step it asserts which
 * objects are shown, which animator triggers were set and what the AppController counters hold.
 * Clothing wires one draggable garment. Kitchen fills the instance fields with a whole kitchen and
 * must run before any kitchen assertion. xUnit makes a fresh instance for each test, so those
 * fields and the click sounds added by the constructor never carry over between tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 and 11: dress-up, and the kitchen chores.</summary>
public class ChoreTests : GameTest
{
	/// <summary>
	/// Tools and garments sit on layer 10, and each drag script gets the mask 1 &lt;&lt; 10 = 1024,
	/// so the layer and every mask built from it must change together.
	/// </summary>
	const int ToolLayer = 10;

	public ChoreTests()
	{
		// Adds Click0 and Click1; Playing finds them by name, so the Click1 check in the dress-up
		// test needs them in the scene.
		Clicks();
	}

	/// <summary>
	/// Made active and then switched off, so an assertion that finds it active shows that a script
	/// turned it on.
	/// </summary>
	static GameObject Hidden(string name, float x = 0, float y = 0)
	{
		GameObject thing = Thing(name, x, y);
		thing.SetActive(false);
		return thing;
	}

	static GameObject Animated(string name, float x = 0, float y = 0)
	{
		GameObject thing = Button(name, x, y);
		thing.AddComponent<Animator>();
		return thing;
	}

	static string[] Triggers(GameObject thing)
	{
		return thing.GetComponent<Animator>().triggers.ToArray();
	}

	static Vector3 At(float x, float y)
	{
		return new Vector3(x, y, 0);
	}

	/// <summary>
	/// Garment i starts at (-6, 3 - 2i) and its target at (4, 3 - 2i), so i = 0..3 gives rows at y
	/// 3, 1, -1 and -3. All four share items, wellDone and sond, while the tick, hand hint, placed
	/// copy and sound belong to one garment and start hidden.
	/// </summary>
	Drag Clothing(int i, GameObject items, GameObject wellDone, GameObject sond)
	{
		GameObject item = Button("Clothing" + i, -6, 3 - 2 * i);
		item.layer = ToolLayer;
		Drag drag = item.AddComponent<Drag>();
		drag.layer = 1 << ToolLayer;
		drag.finalPoint = Button("Target" + i, 4, 3 - 2 * i);
		drag.mytick = Hidden("Tick" + i);
		drag.handHint = Hidden("Hand" + i);
		drag.requiredObject = Hidden("Put" + i);
		drag.sound = Hidden("Sound" + i);
		drag.item = items;
		drag.weldone = wellDone;
		drag.sond = sond;
		return drag;
	}

	[Fact]
	public void Dress_up_shows_the_rest_swaps_sprites_and_ticks_four_dragged_items()
	{
		GameObject rest = Hidden("Rest"), transparent = Hidden("Transparent");
		GameObject upper = Animated("Upper", 0, 4);
		upper.AddComponent<AudioSource>();
		upper.AddComponent<UpperOut>().remainningAll = rest;
		IconClick hide = Button("Icon", 2, 4).AddComponent<IconClick>();
		hide.icon = true;
		IconClick show = Button("Back", 4, 4).AddComponent<IconClick>();
		foreach (IconClick icon in new[] { hide, show }) { icon.remainningAll = rest; icon.transparent = transparent; }
		GameObject girl = Thing("Girl");
		girl.AddComponent<SpriteRenderer>();
		GameObject panel = Thing("Panel");
		ChangeSprite change = Button("Dress", 6, 4, panel).AddComponent<ChangeSprite>();
		change.requiredObject = girl;
		change.requiredSprite = new Sprite();
		change.remainningAll = rest;
		change.parent = panel;
		GameObject items = Animated("Items", 8, 4), wellDone = Hidden("WellDone"), sond = Hidden("Sond");
		Drag[] clothes = Enumerable.Range(0, 4).Select(i => Clothing(i, items, wellDone, sond)).ToArray();
		Host.Step();

		// The first tap on Upper hides the rest and the second brings it back; both taps set
		// "Out", and the audio is playing afterwards.
		Tap(upper);
		Assert.False(rest.activeSelf);
		Tap(upper);
		Assert.True(rest.activeSelf);
		Assert.Equal(new[] { "Out", "Out" }, Triggers(upper));
		Assert.True(upper.audio.isPlaying);
		Tap(hide.gameObject);
		Assert.False(rest.activeSelf);
		Assert.True(transparent.activeSelf && Playing("Click1"));
		Tap(show.gameObject);
		Assert.True(rest.activeSelf);
		Assert.False(transparent.activeSelf);
		// Hidden by hand so that the later check shows ChangeSprite itself turns the rest back on.
		rest.SetActive(false);
		Tap(change.gameObject);
		Assert.Same(change.requiredSprite, girl.GetComponent<SpriteRenderer>().sprite);
		Assert.True(rest.activeSelf);
		Assert.False(panel.activeSelf);

		foreach (Drag item in clothes)
		{
			Vector3 from = item.transform.position, to = item.finalPoint.transform.position;
			// The touch begins 0.3 right of the garment's centre, still on it, and the hand hint
			// is expected on Began alone.
			Host.Step(Host.TouchAt(from + At(0.3f, 0), TouchPhase.Began));
			Assert.True(item.handHint.activeSelf);
			Drag(from + At(0.3f, 0), to);
			Assert.True(item.mytick.activeSelf && item.requiredObject.activeSelf);
			Assert.False(item.gameObject.activeSelf || item.handHint.activeSelf);
			// Each of the first three garments leaves its own sound on; the fourth does not, and
			// wellDone and sond are on after the loop instead.
			Assert.Equal(item != clothes[3], item.sound.activeSelf);
		}
		Assert.Equal(4, AppController.pizzaClothes);
		Assert.Equal(Enumerable.Repeat("Items", 4), Triggers(items));
		Assert.True(wellDone.activeSelf && sond.activeSelf);
	}

	[Fact]
	public void A_dragged_item_keeps_its_grab_point_and_goes_back_when_let_go_away_from_its_target()
	{
		// The touch grabs at (-6.2, 3.3), 0.2 left of and 0.3 above the garment's (-6, 3) centre.
		// Moving the touch to the origin is expected to put the garment at (0.2, -0.3), which
		// keeps that offset. Letting go there, far from the target at (4, 3), sends it back to
		// (-6, 3) with no tick and no count.
		Drag item = Clothing(0, Animated("Items"), Hidden("WellDone"), Hidden("Sond"));
		Host.Step();
		Host.Step(Host.TouchAt(At(-6.2f, 3.3f), TouchPhase.Began));
		Host.Step(Host.TouchAt(At(0, 0), TouchPhase.Moved));
		Assert.Equal(At(0.2f, -0.3f), item.transform.position);
		Host.Step(Host.TouchAt(At(0, 0), TouchPhase.Ended));
		Assert.Equal(At(-6, 3), item.transform.position);
		Assert.False(item.mytick.activeSelf || item.handHint.activeSelf);
		Assert.Equal(0, AppController.pizzaClothes);
	}

	/// <summary>
	/// Filled by Kitchen; each test gets a fresh instance, so a test that skips Kitchen sees these
	/// as null.
	/// </summary>
	GameObject picker, box, spray, bottle, towel, oven, ovenScreen, items;
	GameObject[] toppings, oil, bubbles, drops, ticks;

	void Kitchen()
	{
		items = Animated("Items", 8, 4);
		// The chore test expects ticks 0 to 3 to show in stage order: toppings removed, oil
		// bubbled, water poured, drops wiped.
		ticks = Enumerable.Range(0, 4).Select(i => Hidden("Tick" + i)).ToArray();
		// Only the picker starts with its collider on; spray, bottle, towel and oven start locked,
		// and the chore test expects each to unlock when the stage before it ends.
		picker = Tool("Picker", -7, -4, true);
		picker.AddComponent<DragChilli>().hand = Hidden("Hand");
		picker.GetComponent<DragChilli>().layer = 1 << ToolLayer;
		box = Animated("Box", 7, -4);
		box.GetComponent<BoxCollider2D>().size = new Vector2(2, 2);
		Thing("BoxBack", 7, -4, box);
		RemovalFromBox removal = box.AddComponent<RemovalFromBox>();
		box.SetActive(false);
		toppings = Enumerable.Range(0, 3).Select(i => Button("Topping" + i, -7 + 2 * i, 0)).ToArray();
		foreach (GameObject topping in toppings)
		{
			topping.tag = "Finish";
			pickeritems carried = topping.AddComponent<pickeritems>();
			carried.picker = picker;
			carried.box = box;
			// The chore test expects a topping dropped in the box to take this half scale.
			carried.givenScale = new Vector3(0.5f, 0.5f, 1);
			carried.a = 1;
		}

		spray = Tool("Spray", -7, 3, false);
		DragSpray sprayDrag = spray.AddComponent<DragSpray>();
		sprayDrag.indication = Hidden("SprayHint");
		sprayDrag.layer = 1 << ToolLayer;
		bottle = Tool("Bottle", -7, -2, false);
		DragSpray bottleDrag = bottle.AddComponent<DragSpray>();
		bottleDrag.indication = Hidden("BottleHint");
		bottleDrag.layer = 1 << ToolLayer;
		towel = Tool("Towel", -5, -2, true);
		towel.collider2D.enabled = false;
		towel.AddComponent<DragChilli>().hand = Hidden("TowelHand");
		towel.GetComponent<DragChilli>().layer = 1 << ToolLayer;
		oven = Button("OvenButton", 4, -4);
		oven.collider2D.enabled = false;
		oven.AddComponent<Animator>();
		ovenScreen = Hidden("OvenScreen");
		ovenScreen.AddComponent<AudioSource>();
		ovenScreen.AddComponent<OvenSound>();
		OvenCome ovenCome = oven.AddComponent<OvenCome>();
		ovenCome.ovenScreen = ovenScreen;
		// The oven tap is expected to hide all four tools listed here.
		ovenCome.all = new[] { picker, spray, bottle, towel };

		oil = new GameObject[3];
		bubbles = new GameObject[3];
		drops = new GameObject[3];
		// Oil spots sit at x 1, 3 and 5 on y 3. Each drop shares its oil spot's position and
		// starts hidden, and each bubble sits 2 above.
		for (int i = 0; i < 3; i++)
		{
			oil[i] = Button("Oil" + i, 1 + 2 * i, 3);
			bubbles[i] = Animated("Bubbles" + i, 1 + 2 * i, 5);
			drops[i] = Animated("Drop" + i, 1 + 2 * i, 3);
			drops[i].SetActive(false);
		}
		for (int i = 0; i < 3; i++)
		{
			Oil spot = oil[i].AddComponent<Oil>();
			spot.spray = spray;
			spot.animVala = bubbles[i];
			spot.waterBottle = bottle;
			spot.water = drops[i];
			// Every bubble end and every water removal gets the whole oil array and the shared
			// ticks, not only its own spot.
			AnimationEnd end = bubbles[i].AddComponent<AnimationEnd>();
			end.itsBlink = spray;
			end.nextBink = bottle;
			end.oil = oil;
			end.item = items;
			end.tick = ticks[1];
			end.soundWell = Hidden("Well1");
			WaterRemoval water = drops[i].AddComponent<WaterRemoval>();
			water.towel = towel;
			water.tickWater = ticks[2];
			water.tickTowel = ticks[3];
			water.items = items;
			water.nextBlink = oven;
			water.oil = oil;
			water.sprayBottle = bottle;
			water.soundWell = Hidden("Well3");
		}
		removal.nextBlink = spray;
		removal.removeBlink = picker;
		removal.items = items;
		removal.tick = ticks[0];
		removal.soundWell = Hidden("Well0");
		removal.sond = Hidden("Sond");
		Host.Step();
	}

	static GameObject Tool(string name, float x, float y, bool enabled)
	{
		GameObject tool = Animated(name, x, y);
		tool.layer = ToolLayer;
		tool.collider2D.enabled = enabled;
		Thing(name + "Child", x, y, tool).SetActive(false);
		return tool;
	}

	[Fact]
	public void Kitchen_chores_run_from_the_picker_through_spray_water_and_towel_to_the_oven()
	{
		Kitchen();
		foreach (GameObject topping in toppings)
		{
			Vector3 place = topping.transform.position;
			// Drags from the picker through the topping to the box: the topping is expected to end
			// under the box at half scale, and the picker returns to (-7, -4).
			Drag(picker.transform.position, place, box.transform.position);
			Assert.Same(box.transform, topping.transform.parent);
			Assert.Equal(new Vector3(0.5f, 0.5f, 1), topping.transform.localScale);
			Assert.Equal(At(-7, -4), picker.transform.position);
			// Removal is sent by hand; afterwards the topping is detached, its collider is off and
			// the box is hidden.
			box.SendMessage("Removal");
			Assert.Null(topping.transform.parent);
			Assert.False(box.activeSelf || topping.collider2D.enabled);
		}
		// After all three toppings, tick 0 shows, the spray gets "Blink" and its collider, and the
		// picker gets "Vapis".
		Assert.True(ticks[0].activeSelf);
		Assert.Equal(new[] { "Blink" }, Triggers(spray));
		Assert.Equal(new[] { "Vapis" }, Triggers(picker));
		Assert.True(spray.collider2D.enabled);

		for (int i = 0; i < 3; i++)
		{
			Drag(spray.transform.position, oil[i].transform.position);
			Assert.Equal(new[] { "Bubble" }, Triggers(bubbles[i]));
			// After "Bubble" the animation is expected to be frozen at speed 0; AtlastBubble is
			// then sent by hand for each spot.
			Assert.Equal(0, bubbles[i].GetComponent<Animator>().speed);
			bubbles[i].SendMessage("AtlastBubble");
		}
		Assert.True(ticks[1].activeSelf);
		Assert.DoesNotContain(oil, o => o.renderer.enabled);
		// After the third spot the spray has "Blink" then "Vapis", every oil renderer is off and
		// the bottle is unlocked.
		Assert.Equal(new[] { "Blink", "Vapis" }, Triggers(spray));
		Assert.True(bottle.collider2D.enabled);

		for (int i = 0; i < 3; i++)
		{
			Drag(bottle.transform.position, oil[i].transform.position);
			Assert.True(drops[i].activeSelf);
			// Pouring is expected to show the spot's drop and send "Go" to its bubbles; AllWater
			// is then sent to each drop by hand.
			Assert.Contains("Go", Triggers(bubbles[i]));
			drops[i].SendMessage("AllWater");
		}
		Assert.True(ticks[2].activeSelf);
		Assert.DoesNotContain(oil, o => o.activeSelf);
		Assert.Equal(new[] { "Blink" }, Triggers(towel));
		Assert.True(towel.collider2D.enabled);

		// One drag across drops 0 and 1 clears both but leaves tick 3 off; tick 3 shows only after
		// the second drag clears drop 2.
		Drag(towel.transform.position, drops[0].transform.position, drops[1].transform.position);
		Assert.False(drops[0].activeSelf || drops[1].activeSelf || ticks[3].activeSelf);
		Drag(towel.transform.position, drops[2].transform.position);
		Assert.True(ticks[3].activeSelf);
		Assert.Equal(new[] { "Item", "Item", "Item", "Item" }, Triggers(items));
		Assert.True(oven.collider2D.enabled);

		Tap(oven);
		Host.Step();
		Assert.True(ovenScreen.activeSelf && ovenScreen.audio.isPlaying);
		Assert.False(picker.activeSelf || spray.activeSelf || bottle.activeSelf || towel.activeSelf);
	}

	[Fact]
	public void The_picker_brought_back_with_an_item_gives_it_back_and_carries_one_at_a_time()
	{
		Kitchen();
		// The picker passes over topping 0 and then twice over topping 1. Topping 0 is expected to
		// be carried and topping 1 left alone, so only one item is held at a time.
		Host.Step(Host.TouchAt(picker.transform.position, TouchPhase.Began));
		Host.Step(Host.TouchAt(toppings[0].transform.position, TouchPhase.Moved));
		Host.Step(Host.TouchAt(toppings[1].transform.position, TouchPhase.Moved));
		Host.Step(Host.TouchAt(toppings[1].transform.position, TouchPhase.Moved));
		Assert.Same(picker.transform, toppings[0].transform.parent);
		Assert.Null(toppings[1].transform.parent);
		Assert.True(AppController.pickerPick);
		// Letting go on topping 1, away from the box, is expected to return topping 0 to its own
		// spot at (-7, 0) at full scale, send "Back" to the box and clear pickerPick.
		Host.Step(Host.TouchAt(toppings[1].transform.position, TouchPhase.Ended));
		Assert.Null(toppings[0].transform.parent);
		Assert.Equal(At(-7, 0), toppings[0].transform.position);
		Assert.Equal(new Vector3(1, 1, 1), toppings[0].transform.localScale);
		Assert.Equal("Back", Triggers(box).Last());
		Assert.False(AppController.pickerPick);

		// With nothing put in the box, Removal leaves the topping count at 0 and still hides the
		// box.
		box.SendMessage("Removal");
		Assert.Equal(0, AppController.topping);
		Assert.False(box.activeSelf);
	}
}
