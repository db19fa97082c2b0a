using UnityEngine;

/// <summary>
/// State that the scripts share across scenes; static fields survive scene loads.
/// </summary>
public class AppController
{
	// Switches of the menu; both on at start.
	public static bool music = true;
	public static bool isSound = true;

	// Fruit slicing
	public static bool sliceAll;
	public static float scaleBar;

	// Pizza eating contest
	public static bool demoOver;
	public static int pizzaNumber;

	public static bool homeLast;
	public static bool chartBoostMainMenu;
	public static int alreadyRated;

	// Level map: level[k] is 1 once level k+1 is open; saved as "1st".."7th".
	public static int[] level = new int[7];
	public static int doneAll;

	// First aid
	public static int totalTasks;
	public static int bee;
	public static int stich;
	public static int sunnyPlast;
	public static int waterRemoval;

	// Kitchen chores; the box starts empty.
	public static int bubbles;
	public static int water;
	public static int topping;
	public static bool picker;
	public static bool emptyBox = true;
	public static bool pickerPick;

	// Dress-up
	public static int pizzaClothes;
	public static int clothesOut;

	// The game is laid out for an 800 x 480 screen.
	public static float getMWidth(float width)
	{
		return width * Screen.width / 800f;
	}

	public static float getMHeight(float height)
	{
		return height * Screen.height / 480f;
	}
}
