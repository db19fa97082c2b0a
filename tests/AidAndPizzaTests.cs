/*
 * Plays the first-aid scene and the pizza contest. Each test builds the scene's objects with the
 * game's scripts, steps Host frames with touches at world points, and asserts on AppController
 * counters, active states, Animator speeds and recorded triggers. Animation events are fired by
 * calling SendMessage with the event's method name, since the stub Animator plays no clips. The
 * constructor makes the shared objects (items, the well-done banner and its two sounds), which
 * every chore and the contest are wired to.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 12 and 13: first aid, and the pizza eating contest.</summary>
public class AidAndPizzaTests : GameTest
{
	/// <summary>
	/// Tools sit on layer 10 and their scripts get the mask 1 &lt;&lt; 10 = 1024.
	/// Physics2D.OverlapPoint tests (mask &amp; (1 &lt;&lt; layer)) != 0, so a query with that mask
	/// matches only objects on this layer.
	/// </summary>
	const int ToolLayer = 10;
	readonly GameObject items, wellDone, sond, soundWell;

	public AidAndPizzaTests()
	{
		Clicks();
		items = Animated("Items", 8, 4);
		wellDone = Hidden("WellDone");
		sond = Hidden("Sond");
		soundWell = Hidden("SoundWell");
	}

	/// <summary>
	/// Deactivated at once, so the object stays out of GameObject.Find and out of Host's frame
	/// calls until a script shows it.
	/// </summary>
	static GameObject Hidden(string name)
	{
		GameObject thing = Thing(name);
		thing.SetActive(false);
		return thing;
	}

	static GameObject Animated(string name, float x, float y)
	{
		GameObject thing = Button(name, x, y);
		thing.AddComponent<Animator>();
		return thing;
	}

	/// <summary>
	/// Each tool starts at x = -8 on its own row y, and has a hidden child, a hidden hint and one
	/// hidden hand. The stitch loop later checks that the needle returns to (-8, 2, 0).
	/// </summary>
	static SprayBee Tool(string name, float y, params GameObject[] colls)
	{
		GameObject tool = Button(name, -8, y);
		tool.layer = ToolLayer;
		Thing(name + "Child", -8, y, tool).SetActive(false);
		SprayBee drag = tool.AddComponent<SprayBee>();
		drag.layer = 1 << ToolLayer;
		drag.hint = Hidden(name + "Hint");
		drag.handHint = new[] { Hidden(name + "Hand") };
		drag.colls = colls;
		return drag;
	}

	static void Over(GameObject tool, params GameObject[] targets)
	{
		// The drag path is the tool's own position followed by each target's position in order.
		Drag(targets.Select(t => t.transform.position).Prepend(tool.transform.position).ToArray());
	}

	static float Speed(GameObject thing)
	{
		return thing.GetComponent<Animator>().speed;
	}

	[Fact]
	public void First_aid_ticks_five_chores_and_the_fifth_shows_well_done()
	{
		GameObject tissue = Button("Tissue", -8, 4);
		tissue.layer = ToolLayer;
		tissue.AddComponent<SpriteRenderer>().sprite = new Sprite();
		TissuePaper paper = tissue.AddComponent<TissuePaper>();
		paper.layer = 1 << ToolLayer;
		paper.hand = Hidden("TissueHand");
		paper.singleTissue = new Sprite();
		GameObject face = Animated("Face", 0, 4);
		FaceWater wash = face.AddComponent<FaceWater>();
		wash.tissue = tissue;

		GameObject[] points = { Button("Point0", 2, 2), Button("Point1", 4, 2), Button("Point2", 6, 2) };
		SprayBee needle = Tool("Needle", 2, points);
		GameObject[] stitches = points.Select(p => Animated("Stitch" + p.name, 0, -9)).ToArray();
		for (int i = 0; i < 3; i++)
		{
			points[i].collider2D.enabled = false;
			Stitching stitching = points[i].AddComponent<Stitching>();
			stitching.needle = needle.gameObject;
			stitching.itsAnin = stitches[i];
			stitching.hint = Hidden("Hint" + i);
			Stitched stitched = stitches[i].AddComponent<Stitched>();
			stitched.myNeedle = Thing("Needle" + i);
			stitched.myPhatta = Thing("Thread" + i);
			stitched.originalNeedle = needle.gameObject;
			// Each stitch animation starts hidden; the needle reaching its point is what must show
			// it.
			stitches[i].SetActive(false);
		}

		SprayBee plaster = Tool("Plaster", 0);
		GameObject[] plasterTargets = { Button("Cut0", 2, 0), Button("Cut1", 4, 0) };
		foreach (GameObject cut in plasterTargets)
		{
			SunnyPlast target = cut.AddComponent<SunnyPlast>();
			target.sunnyPlast = plaster.gameObject;
			target.animSunnyplast = Hidden("Plastered" + cut.name);
			target.myHand = Thing("Hand" + cut.name);
		}
		SprayBee spray = Tool("Spray", -2);
		GameObject[] bees = { Animated("Bee0", 2, -2), Animated("Bee1", 4, -2), Animated("Bee2", 6, -2) };
		foreach (GameObject bee in bees) bee.AddComponent<BeeColl>().sprayBottle = spray.gameObject;
		SprayBee towel = Tool("Towel", -4);
		GameObject water = Animated("Water", 0, -4);
		water.AddComponent<WaterParticles>().towel = towel.gameObject;

		GameObject[] ticks = new GameObject[5];
		MonoBehaviour[] chores = new MonoBehaviour[] { wash, water.GetComponent<WaterParticles>() }
			.Concat(stitches.Select(s => s.GetComponent<Stitched>())).Concat(plasterTargets.Select(c => c.GetComponent<SunnyPlast>()))
			.Concat(bees.Select(b => b.GetComponent<BeeColl>())).ToArray();
		// Sets the five public fields that every chore script declares, by reflection. There is
		// one tick per kind of chore: the three stitches share Tick1, both plasters share Tick2
		// and the three bees share Tick3, giving five ticks for ten chore scripts.
		foreach (MonoBehaviour chore in chores)
			foreach (string field in new[] { "tick", "items", "weldone", "soundWell", "sond" })
			{
				int kind = chore is FaceWater ? 0 : chore is Stitched ? 1 : chore is SunnyPlast ? 2 : chore is BeeColl ? 3 : 4;
				ticks[kind] = ticks[kind] ?? Hidden("Tick" + kind);
				GameObject value = field == "tick" ? ticks[kind] : field == "items" ? items : field == "weldone" ? wellDone : field == "sond" ? sond : soundWell;
				chore.GetType().GetField(field).SetValue(chore, value);
			}
		// This first Step wakes and starts every script built above; objects made before it are
		// not woken until then.
		Host.Step();

		Host.Step(Host.TouchAt(tissue.transform.position, TouchPhase.Began));
		Assert.Same(paper.singleTissue, tissue.GetComponent<SpriteRenderer>().sprite);
		// The face animates only while the tissue is held over it for these Moved frames. Lifting
		// the finger stops it and puts the tissue's sprite back.
		Host.Step(Host.TouchAt(face.transform.position, TouchPhase.Moved));
		Host.Step(Host.TouchAt(face.transform.position, TouchPhase.Moved));
		Assert.Equal(1, Speed(face));
		Host.Step(Host.TouchAt(face.transform.position, TouchPhase.Ended));
		Host.Step();
		Assert.Equal(0, Speed(face));
		Assert.NotSame(paper.singleTissue, tissue.GetComponent<SpriteRenderer>().sprite);
		// FaceDone stands in for the face's animation event. After it, another pass of the tissue
		// no longer starts the animation.
		face.SendMessage("FaceDone");
		Over(tissue, face);
		Assert.Equal(0, Speed(face));

		// For each point, the drag hides the point and the needle and shows that stitch. The
		// Stiched event then brings the needle back to its start.
		for (int i = 0; i < 3; i++)
		{
			Over(needle.gameObject, points[i]);
			Assert.False(points[i].activeSelf || needle.gameObject.activeSelf);
			Assert.True(stitches[i].activeSelf);
			stitches[i].SendMessage("Stiched");
			Assert.True(needle.gameObject.activeSelf);
			Assert.Equal(new Vector3(-8, 2, 0), needle.transform.position);
		}

		Over(plaster.gameObject, plasterTargets[0]);
		Over(plaster.gameObject, plasterTargets[1]);
		Assert.DoesNotContain(plasterTargets, c => c.activeSelf);
		// One drag passes over the three bees and then back over the first. Each bee's first
		// trigger is Got and AppController.bee ends at 3, so the second pass over a bee is not
		// counted.
		Over(spray.gameObject, bees[0], bees[1], bees[2], bees[0]);
		Assert.All(bees, b => Assert.Equal("Got", Triggers(b).First()));
		// Four of the five kinds are done here (face, stitches, plasters, bees), so totalTasks is
		// 4 and the banner stays hidden until the water is done.
		Assert.Equal(3, AppController.bee);
		Assert.Equal(4, AppController.totalTasks);
		Assert.False(wellDone.activeSelf);

		Host.Step(Host.TouchAt(towel.transform.position, TouchPhase.Began));
		Host.Step(Host.TouchAt(water.transform.position, TouchPhase.Moved));
		Host.Step(Host.TouchAt(water.transform.position, TouchPhase.Moved));
		Assert.Equal(1, Speed(water));
		// After Atlast is sent three times, all five ticks are on, totalTasks reaches 5, and items
		// has received five Item triggers.
		for (int i = 0; i < 3; i++) water.SendMessage("Atlast");
		Assert.All(ticks, t => Assert.True(t.activeSelf));
		Assert.Equal(5, AppController.totalTasks);
		Assert.Equal(Enumerable.Repeat("Item", 5), Triggers(items));
		Assert.True(wellDone.activeSelf && sond.activeSelf && soundWell.activeSelf);
	}

	static string[] Triggers(GameObject thing)
	{
		return thing.GetComponent<Animator>().triggers.ToArray();
	}

	GameObject practice, readyGo, boy, slice, plate, eatable, boyBar, dialog, girlWins, retry;
	GameObject[] girl, pizzas;

	/// <summary>
	/// Builds the contest and plays it up to the start: five taps on the practice pizza hide it,
	/// and ReadyGo's AtLast event sets demoOver and shows the boy. Each contest test begins here.
	/// </summary>
	void Contest()
	{
		girl = new[] { Animated("GirlBar", 6, 4), Animated("GirlTransfer", 6, 2), Animated("GirlHand", 6, 0), Animated("GirlPizza", 6, -2) };
		boy = Hidden("Boy");
		readyGo = Hidden("ReadyGo");
		readyGo.AddComponent<ReadyGo>().boy = boy;
		practice = Button("Practice", 0, 0);
		PizzaEat eat = practice.AddComponent<PizzaEat>();
		eat.allSprites = Enumerable.Range(0, 5).Select(i => new Sprite()).ToArray();
		eat.handHint = Thing("PracticeHand");
		eat.readyGo = readyGo;
		GirlController controller = Thing("GirlController").AddComponent<GirlController>();
		controller.barPizza = girl[0];
		controller.pizzaPlate = girl[3];
		controller.pizzaTransfer = girl[1];

		plate = Button("Plate", -2, -4);
		// Seven pizzas in a row, from x = -3 to 3 at y = 4. Picking up the slice hides the next
		// one.
		pizzas = Enumerable.Range(0, 7).Select(i => Thing("Pizza" + i, i - 3, 4)).ToArray();
		slice = Button("Slice", -6, 2);
		slice.layer = ToolLayer;
		eatable = Button("Eatable", 2, -4);
		PizzaTry drag = slice.AddComponent<PizzaTry>();
		drag.finalPoint = plate;
		drag.deletedPizza = pizzas;
		drag.eatablePizza = eatable;
		drag.layer = 1 << ToolLayer;
		boyBar = Thing("BoyBar");
		EatablePizza bites = eatable.AddComponent<EatablePizza>();
		bites.allSprites = Enumerable.Range(0, 5).Select(i => new Sprite()).ToArray();
		bites.dragablePizza = slice;
		bites.weldone = wellDone;
		bites.sond = sond;
		bites.girlBar = girl[0];
		bites.transferPizzaGirl = girl[1];
		bites.girlHand = girl[2];
		bites.girlPizza = girl[3];
		bites.boyBar = boyBar;
		eatable.SetActive(false);

		dialog = Hidden("Dialog");
		girlWins = Thing("GirlWins");
		FinishGirl finish = girlWins.AddComponent<FinishGirl>();
		finish.girlBar = girl[0];
		finish.dialogBox = dialog;
		finish.boyDrag = slice;
		finish.boyEat = eatable;
		finish.plateBoy = plate;
		retry = Button("Retry", 8, -4);
		// Retry loads scene 8, which the retry test reads back from Application.loadedLevel.
		retry.AddComponent<HomeRetry>().thisLevel = 8;
		Host.Step();

		for (int i = 0; i < 5; i++) Tap(practice);
		Assert.False(practice.activeSelf);
		readyGo.SendMessage("AtLast");
		Host.Step();
		Assert.True(AppController.demoOver && boy.activeSelf);
		Assert.False(readyGo.activeSelf);
	}

	[Fact]
	public void The_boy_eats_seven_pizzas_first_and_wins()
	{
		Contest();
		// One more frame starts the girl's side: her bar gets the Girl trigger, and her transfer
		// and plate pizzas get Eat.
		Host.Step();
		Assert.Equal(new[] { "Girl" }, Triggers(girl[0]));
		Assert.Equal(new[] { "Eat" }, Triggers(girl[1]));
		Assert.Equal(new[] { "Eat" }, Triggers(girl[3]));

		// For each pizza, the slice lands on the plate and five bites eat it. The boy's bar then
		// grows by an eighth, so after n + 1 pizzas its x scale is 0.125 × (n + 1), for example
		// 0.875 after the seventh. The well-done banner shows only after the seventh.
		for (int n = 0; n < 7; n++)
		{
			// The finger lifts in the frame that the slice reaches the plate.
			Host.Step(Host.TouchAt(slice.transform.position, TouchPhase.Began));
			Host.Step(Host.TouchAt(plate.transform.position, TouchPhase.Ended));
			Assert.True(eatable.activeSelf);
			Assert.False(slice.activeSelf || pizzas[n].activeSelf);
			for (int bite = 0; bite < 5; bite++) Tap(eatable);
			Assert.Equal(n + 1, AppController.pizzaNumber);
			Assert.False(eatable.activeSelf);
			Assert.True(slice.activeSelf && slice.collider2D.enabled);
			Assert.Equal(0.125f * (n + 1), boyBar.transform.localScale.x, 4);
			Assert.Equal(n == 6, wellDone.activeSelf);
		}
		Assert.True(sond.activeSelf);
		Assert.All(girl, g => Assert.Equal(0, Speed(g)));
	}

	[Fact]
	public void The_girl_finishing_first_ends_the_round_and_retry_starts_a_clean_one()
	{
		Contest();
		Drag(slice.transform.position, plate.transform.position);
		// GirlWin stands in for the girl's bar finishing. It stops her bar, shows the dialog and
		// hides the boy's slice, eatable pizza and plate.
		girlWins.SendMessage("GirlWin");
		Assert.Equal(0, Speed(girl[0]));
		Assert.True(dialog.activeSelf);
		Assert.False(slice.activeSelf || eatable.activeSelf || plate.activeSelf || girlWins.activeSelf);

		// Retry also clears demoOver and pizzaNumber.
		Tap(retry);
		Assert.Equal(8, Application.loadedLevel);
		Assert.False(AppController.demoOver);
		Assert.Equal(0, AppController.pizzaNumber);
	}

	[Fact]
	public void A_slice_let_go_away_from_the_plate_goes_back_and_its_pizza_comes_back()
	{
		Contest();
		Host.Step(Host.TouchAt(slice.transform.position, TouchPhase.Began));
		Assert.False(pizzas[0].activeSelf);
		// Let go at a point away from the plate, the slice returns to (-6, 2), pizzas[0] comes
		// back, and the slice's renderer is hidden.
		Host.Step(Host.TouchAt(new Vector3(0, -2, 0), TouchPhase.Ended));
		Assert.True(pizzas[0].activeSelf);
		Assert.False(eatable.activeSelf || slice.renderer.enabled);
		Assert.Equal(new Vector3(-6, 2, 0), slice.transform.position);

		// PizaDrag is checked against the same rule with a second slice. Dropped away from the
		// plate it returns to its start. Dropped on the plate it shows the eatable pizza, turns
		// itself and its collider off, and gives the hand hint a single Blink trigger.
		slice.SetActive(false);
		GameObject other = Button("OtherSlice", -6, -2);
		other.layer = ToolLayer;
		PizaDrag drag = other.AddComponent<PizaDrag>();
		drag.finalPoint = plate;
		drag.handHint = Animated("Hint", 0, -9);
		drag.eatablePizza = eatable;
		drag.layer = 1 << ToolLayer;
		// This Step runs PizaDrag's Start before the slice is dragged.
		Host.Step();
		Drag(other.transform.position, new Vector3(0, 2, 0));
		Assert.False(eatable.activeSelf || other.renderer.enabled);
		Assert.Equal(new Vector3(-6, -2, 0), other.transform.position);
		Host.Step(Host.TouchAt(other.transform.position, TouchPhase.Began));
		Host.Step(Host.TouchAt(plate.transform.position, TouchPhase.Ended));
		Assert.True(eatable.activeSelf);
		Assert.False(other.activeSelf || other.collider2D.enabled);
		Assert.Equal(new[] { "Blink" }, Triggers(drag.handHint));
	}
}
