/*
 * Drives the three career ladder screens (Career, Career2, Career3) and the race scene through
 * Host, checking the rules a player meets: which race card shows, when START lets a race through
 * and what it charges, the help panel, the region caption, and a race's clock, win payout and
 * time-out. The helpers share static state with the game scripts: each one first writes the mode
 * flags another scene could have left, opens the scene, sets PlayerPrefs, builds the scripts and
 * then runs a frame so their Start sees that state. A race test therefore calls Ladder (or
 * Started) before GameScene. The static fields, PlayerPrefs and the loaded-level request persist
 * between calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CareerTests
{
	/// <summary>
	/// xUnit makes a new instance for every test method, so Host.Reset runs before each one; a test
	/// that loops over several setups has to call it again itself.
	/// </summary>
	public CareerTests() { Host.Reset(); }

	// Each ladder's entry fees by saved index (0 to 16), the truck each race needs, its progress key and scene.
	static readonly int[][] Fees = { null,
		new[] { 100, 200, 300, 500, 800, 1000, 1200, 1500, 1800, 2000, 2200, 2500, 2800, 3000, 3200, 3500, 4000 },
		new[] { 1000, 1200, 1400, 1600, 1800, 2000, 2200, 2600, 2800, 3000, 3100, 3200, 3400, 3500, 3800, 4000, 4500 },
		new[] { 3000, 3200, 3500, 4000, 4500, 4800, 5000, 5500, 5800, 6000, 6200, 6500, 6800, 7000, 7500, 8000, 9000 } };
	/// <summary>
	/// Trucks is indexed by saved index and shared by all three ladders: index 3 needs truck 3, so
	/// the test writes the key "CAR3"; index 6 needs "CAR5".
	/// </summary>
	static readonly int[] Trucks = { 1, 2, 1, 3, 4, 4, 5, 6, 6, 7, 8, 8, 9, 9, 10, 10, 11 };
	/// <summary>
	/// Keys and Scenes keep a null at index 0 so that a ladder number from 1 to 3 indexes them
	/// directly.
	/// </summary>
	static readonly string[] Keys = { null, "CARRER", "CARRER2", "CARRER3" };
	static readonly string[] Scenes = { null, "GAME", "GAME_SNOW", "GAME_KAM" };

	/// <summary>
	/// Reads a public GameObject field by name, so the helpers can reach RACE1 to RACE18 and the
	/// buttons without naming each field.
	/// </summary>
	static GameObject Obj(object s, string field) { return (GameObject)s.GetType().GetField(field).GetValue(s); }
	/// <summary>
	/// Each ladder keeps its own CARRER_MODE and CARRER_RACE statics, so the asserts must read the
	/// right class's pair.
	/// </summary>
	static int Mode(int ladder) { return ladder == 1 ? Career.CARRER_MODE : ladder == 2 ? Career2.CARRER_MODE : Career3.CARRER_MODE; }
	static int RaceNo(int ladder) { return ladder == 1 ? Career.CARRER_RACE : ladder == 2 ? Career2.CARRER_RACE : Career3.CARRER_RACE; }
	/// <summary>
	/// The START button's tint is the visible side of the gate: the tests expect gray while a tap
	/// is refused and white once it would go through.
	/// </summary>
	static Color StartColor(object s) { return Obj(s, "START_RACE").renderer.material.color; }

	// The career scene with one ladder's screen (its cards under RACE_ALL, OK on the help panel),
	// the statics as the menu (after a delivery) and the screens' Start leave them; the saved
	// index and balance given.
	static MonoBehaviour Ladder(int ladder, int index, int money)
	{
		// These values stand for a return from a delivery: DOSTAVKA_MODES at 1, Ural selected and
		// every career race cleared, so a test can check that START rewrites them.
		Career.CARRER_MODE = Career2.CARRER_MODE = Career3.CARRER_MODE = 0;
		Career.CARRER_RACE = Career2.CARRER_RACE = Career3.CARRER_RACE = 0;
		Menu.LOCATION_URAL_SELECT = 1; Menu.LOCATION_SYBERIA_SELECT = Menu.LOCATION_KAMCHATKA_SELECT = 0;
		Menu.FREERIDE_MODE = Menu.SEARCH_MODE = Menu.ORIENT_MODE = 0;
		DOSTAVKA_MODE.DOSTAVKA_MODES = 1; PARKOVKA_MODE.PARKOVKA_MODES = 0;
		Host.Open("Career");
		PlayerPrefs.SetInt(Keys[ladder], index);
		PlayerPrefs.SetInt("MONEY", money);
		MonoBehaviour s = ladder == 1 ? Host.Build<Career>() : ladder == 2 ? (MonoBehaviour)Host.Build<Career2>() : Host.Build<Career3>();
		// Parenting every card under RACE_ALL makes a card's activeInHierarchy follow the panel,
		// since the stub's activeInHierarchy walks up the parents; the card asserts rely on this.
		for (int i = 1; i <= 18; i++) Obj(s, "RACE" + i).transform.parent = Obj(s, "RACE_ALL").transform;
		Obj(s, "HELP_OK").transform.parent = Obj(s, "HELP_SHOW").transform;
		// This first frame runs the screen's Start, which later asserts expect to leave RACE_ALL
		// hidden until PORTFEL is tapped.
		Host.Frame();
		return s;
	}

	// The statics a ladder's START leaves for the game scene.
	static void Started(int ladder, int race)
	{
		// Ladder 1 writes only Career's pair; ladders 2 and 3 write their number into
		// Career.CARRER_MODE and into their own class as well. For ladder 2, race 3:
		// Career.CARRER_MODE = 2, Career2.CARRER_MODE = 2, Career2.CARRER_RACE = 3, and every
		// other mode and race static is 0.
		Career.CARRER_MODE = ladder; Career2.CARRER_MODE = Career3.CARRER_MODE = 0;
		Career.CARRER_RACE = Career2.CARRER_RACE = Career3.CARRER_RACE = 0;
		if (ladder == 1) Career.CARRER_RACE = race;
		if (ladder == 2) { Career2.CARRER_MODE = 2; Career2.CARRER_RACE = race; }
		if (ladder == 3) { Career3.CARRER_MODE = 3; Career3.CARRER_RACE = race; }
		DOSTAVKA_MODE.DOSTAVKA_MODES = 0;
		Host.Open(Scenes[ladder]);
	}

	/// <summary>
	/// Holds the four scripts a race test taps or reads after GameScene has built them.
	/// </summary>
	class Game { public CarChange cars; public CARRER_MODE race; public CheckFinish finish; public PAUSE pause; }

	// A game scene as it joins the career race: every truck tagged Player with its controller,
	// CarChange with the cameras' scripts, the pause menu, CARRER_MODE and the finish line; then Start.
	static Game GameScene()
	{
		// Zeroes every mode, counter and failure flag the other modes use, so the race script and
		// the finish check see a plain career race.
		Menu.FREERIDE_MODE = Menu.SEARCH_MODE = Menu.ORIENT_MODE = 0; PARKOVKA_MODE.PARKOVKA_MODES = 0;
		DOSTAVKA_MODE.CH = DOSTAVKA_MODE.TIME_OUT = ORIENTATION.CH = ORIENTATION.TIME_OUT = 0;
		Parkovka.PARK_FAILED = park_check.FINISH_PARK = waterline.SHOW_WATER_LEVEl = proverkaGRUZ.LOST = 0;
		PAUSE.PAUSES = false;
		Game g = new Game();
		g.pause = Host.Build<PAUSE>();
		g.pause.pause_logo.SetActive(false);
		g.cars = Host.Build<CarChange>();
		g.cars.PCScript0 = g.cars;
		Host.Fill(g.cars.gameObject.AddComponent<CamManager>());
		g.cars.GetComponent<CamManager>().enabled = false;
		g.cars.gameObject.AddComponent<SmoothFollow>();
		g.cars.gameObject.AddComponent<look>();
		// Every GameObject field of CarChange whose name begins with CAR or RACE becomes a
		// Player-tagged truck with a Rigidbody and a controller. Because FindGameObjectsWithTag
		// returns only active objects, the later asserts that exactly one Player is found show
		// that the scene's setup deactivated every other truck.
		foreach (var f in typeof(CarChange).GetFields().Where(f => f.FieldType == typeof(GameObject) && (f.Name.StartsWith("CAR") || f.Name.StartsWith("RACE"))))
		{
			GameObject truck = (GameObject)f.GetValue(g.cars);
			truck.tag = "Player";
			truck.AddComponent<Rigidbody>();
			Host.Fill(truck.AddComponent<CarControllerV2>());
		}
		g.race = Host.Build<CARRER_MODE>();
		g.race.camera.AddComponent<GUILayer>();
		// All race cards start hidden, so a card found active later was switched on by
		// CARRER_MODE's own setup.
		for (int i = 1; i <= 17; i++) Obj(g.race, "RACE" + i).SetActive(false);
		g.race.win_img.SetActive(false);
		// Putting win_ok under win_img and ok_exit under SHOW_TIMEOUT ties each button's
		// activeInHierarchy to its panel.
		g.race.win_ok.transform.parent = g.race.win_img.transform;
		g.race.SHOW_TIMEOUT.SetActive(false);
		g.race.ok_exit.transform.parent = g.race.SHOW_TIMEOUT.transform;
		g.finish = Host.Build<CheckFinish>();
		g.finish.GetComponent<BoxCollider>().isTrigger = true;
		Host.Frame();
		return g;
	}

	/// <summary>
	/// The race clock does not run until both of these taps, as
	/// ClockWaitsForSelectAndStopsWhilePaused shows.
	/// </summary>
	static void Select(Game g) { Host.Tap(g.cars.welcome_carrer); Host.Tap(g.cars.SELECT); }

	[Theory]
	[InlineData(1, 3)]
	[InlineData(2, 6)]
	[InlineData(3, 9)]
	public void LadderShowsNextRaceGatesStartAndStartsIt(int ladder, int index)
	{
		int truck = Trucks[index];
		// The balance is exactly the fee of the race at this index, so a start that goes through
		// leaves 0.
		MonoBehaviour s = Ladder(ladder, index, Fees[ladder][index]);
		PlayerPrefs.SetInt("CAR" + truck, 1);
		Assert.False(Obj(s, "RACE_ALL").activeSelf);
		Host.Tap(Obj(s, "PORTFEL"));
		Host.Frame();
		// Only the card after the saved index shows: ladder 1 at index 3 shows RACE4 and hides the
		// other seventeen.
		for (int i = 1; i <= 18; i++) Assert.Equal(i == index + 1, Obj(s, "RACE" + i).activeInHierarchy);
		Assert.Equal(Color.gray, StartColor(s));
		// With the truck key at 1, START stays gray and a tap requests no scene; setting the key
		// to 0 and running a frame turns it white.
		Host.Tap(Obj(s, "START_RACE"));
		Assert.Null(Host.LevelLoaded);
		PlayerPrefs.SetInt("CAR" + truck, 0);
		Host.Frame();
		Assert.Equal(Color.white, StartColor(s));
		Host.Tap(Obj(s, "START_RACE"));
		Assert.Equal(Scenes[ladder], Host.LevelLoaded);
		// The fee is taken from the balance as the race starts: 100, 1400 or 5800 here, leaving 0.
		Assert.Equal(0, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(ladder, Career.CARRER_MODE);
		// For ladder 2 at index 6, Career.CARRER_MODE becomes 2 and Career2 records mode 2 and
		// race 7.
		Assert.Equal(new[] { ladder, index + 1 }, new[] { Mode(ladder), RaceNo(ladder) });
		Assert.Equal(0, DOSTAVKA_MODE.DOSTAVKA_MODES);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void AfterTheLastRaceStartIsGone(int ladder)
	{
		// Index 17 lies past the last fee (indexes 0 to 16), so RACE18 shows and START is hidden;
		// the large balance shows that money is not what hides it.
		MonoBehaviour s = Ladder(ladder, 17, 100000);
		Host.Tap(Obj(s, "PORTFEL"));
		Host.Frame();
		Assert.True(Obj(s, "RACE18").activeInHierarchy);
		Assert.False(Obj(s, "START_RACE").activeSelf);
	}

	// The rule behind the gate: START lets a race through exactly when the balance covers its fee
	// and its truck is owned, so a start never leaves the balance below zero. Syberia's indexes 2
	// and 3 and all of Kamchatka's gates were off.
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void EachRaceStartsExactlyWhenItsFeeIsCoveredAndItsTruckOwned(int ladder)
	{
		// Each index needs a fresh host because the loop writes prefs and taps START, which would
		// otherwise carry over into the next index.
		for (int i = 0; i < 17; i++)
		{
			Host.Reset();
			int fee = Fees[ladder][i];
			MonoBehaviour s = Ladder(ladder, i, fee);
			PlayerPrefs.SetInt("CAR" + Trucks[i], 1);
			Host.Tap(Obj(s, "PORTFEL"));
			Host.Frame();
			// This tap is made with the truck key at 1; the null LevelLoaded asserted below shows
			// that it did not start the race either.
			Host.Tap(Obj(s, "START_RACE"));
			PlayerPrefs.SetInt("CAR" + Trucks[i], 0);
			// One short of the fee must be refused with the balance left as it was; for ladder 3
			// at index 0 that is 2999, then exactly 3000 goes through and leaves 0.
			PlayerPrefs.SetInt("MONEY", fee - 1);
			Host.Frame();
			Host.Tap(Obj(s, "START_RACE"));
			Assert.True(Host.LevelLoaded == null && PlayerPrefs.GetInt("MONEY") == fee - 1, "race " + (i + 1) + " started short of its fee or truck");
			PlayerPrefs.SetInt("MONEY", fee);
			Host.Frame();
			Host.Tap(Obj(s, "START_RACE"));
			Assert.True(Host.LevelLoaded == Scenes[ladder] && PlayerPrefs.GetInt("MONEY") == 0, "race " + (i + 1) + " not started with its fee");
		}
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void HelpOpensAndClosesApartFromTheCareerPanelAndBackGoesToMenu(int ladder)
	{
		MonoBehaviour s = Ladder(ladder, 0, 0);
		GameObject help = Obj(s, "HELP_SHOW"), panel = Obj(s, "RACE_ALL");
		Host.Tap(Obj(s, "HELP"));
		Host.Frame();
		Assert.True(help.activeSelf);
		// PORTFEL while help is open leaves the career panel closed.
		Host.Tap(Obj(s, "PORTFEL"));
		Host.Frame();
		Assert.False(panel.activeSelf);
		Host.Tap(Obj(s, "HELP_OK"));
		Host.Frame();
		Assert.False(help.activeSelf);
		Host.Tap(Obj(s, "PORTFEL"));
		// Both taps land in the same frame: PORTFEL opens the panel and HELP does not reopen help
		// over it.
		Host.Tap(Obj(s, "HELP"));
		Host.Frame();
		Assert.True(panel.activeSelf);
		Assert.False(help.activeSelf);
		// The back button requests Menu at once; the test reads it without running another frame.
		Host.Tap(Obj(s, "BACk_to_menuy"));
		Assert.Equal("Menu", Host.LevelLoaded);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 2)]
	[InlineData(0, 3)]
	public void CaptionShowsTheRegionInTheSavedLanguage(int language, int region)
	{
		Menu.LOCATION_URAL_SELECT = region == 1 ? 1 : 0;
		Menu.LOCATION_SYBERIA_SELECT = region == 2 ? 1 : 0;
		Menu.LOCATION_KAMCHATKA_SELECT = region == 3 ? 1 : 0;
		PlayerPrefs.SetInt("LANGUAGE", language);
		Host.Open("Career");
		LANGUAGE_CARRER c = Host.Build<LANGUAGE_CARRER>();
		GameObject shown = Obj(c, (language == 1 ? "RUS" : "ENG") + region + "_CAM"), other = Obj(c, (language == 1 ? "ENG" : "RUS") + region + "_CAM");
		// The caption that should show is switched off first, so the assert proves that the
		// script's Start turns it on.
		shown.SetActive(false);
		Host.Frame();
		Assert.Equal(new[] { region == 1, region == 2, region == 3 }, new[] { c.URAL.activeSelf, c.SYBERIA.activeSelf, c.KAMCHATKA.activeSelf });
		// Choosing the caption leaves the menu's region statics as the test set them.
		Assert.Equal(region == 1 ? 1 : 0, Menu.LOCATION_URAL_SELECT);
		Assert.True(shown.activeSelf);
		Assert.False(other.activeSelf);
	}

	[Theory]
	[InlineData(1, 500)]
	[InlineData(2, 3500)]
	[InlineData(3, 500)]
	public void RaceOfEachLadderStartedWonAndPaid(int ladder, int prize)
	{
		// The balance is the first fee plus 50, so 50 remains after the start: for ladder 2 that
		// is 1050 less 1000.
		MonoBehaviour s = Ladder(ladder, 0, Fees[ladder][0] + 50);
		Host.Tap(Obj(s, "PORTFEL"));
		Host.Frame();
		Host.Tap(Obj(s, "START_RACE"));
		Assert.Equal(Scenes[ladder], Host.LevelLoaded);
		Assert.Equal(50, PlayerPrefs.GetInt("MONEY"));
		Game g = GameScene();
		Assert.True(g.race.CARRER_TRACK.activeSelf && g.race.RACE1.activeSelf && !g.race.RACE2.activeSelf);
		// Only race 1's truck is still active and tagged Player.
		Assert.Equal(new[] { g.cars.RACE1_CAR }, GameObject.FindGameObjectsWithTag("Player"));
		// Race 1 begins with 2 minutes and 1 second on the clock.
		Assert.Equal(2, g.race.minute);
		Assert.Equal(1f, g.race.second);
		Select(g);
		// After the two taps, three frames bring the displayed clock to 0:01:58.
		Host.Frames(3);
		Assert.Equal("0:01:58", g.race.RACE_TIME_GUI.text);
		// Placing the truck on the finish line's trigger is enough for the next frame to register
		// the win.
		g.cars.RACE1_CAR.transform.position = g.finish.transform.position;
		Host.Frame();
		Assert.True(g.race.win_img.activeSelf);
		Host.Tap(g.race.win_ok);
		Assert.Equal("Career", Host.LevelLoaded);
		// Tapping OK adds the prize to what was left (50 + 3500 = 3550 for ladder 2) and moves the
		// ladder's saved index from 0 to 1.
		Assert.Equal(50 + prize, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(1, PlayerPrefs.GetInt(Keys[ladder]));
	}

	[Fact]
	public void ClockWaitsForSelectAndStopsWhilePaused()
	{
		Started(1, 1);
		Game g = GameScene();
		// Thirty frames before SELECT leave the clock at 2:01.
		Host.Frames(30);
		Assert.Equal(2, g.race.minute);
		Assert.Equal(1f, g.race.second);
		Select(g);
		// One tick to 0:02:00.98, then paused (PAUSE runs before CARRER_MODE) inside the minute's borrow.
		Host.PressKey(KeyCode.Escape);
		Assert.True(PAUSE.PAUSES);
		Host.Frames(30);
		Assert.Equal(2, g.race.minute);
		Assert.Equal(0.98f, g.race.second, 3);
		// Returning resumes the clock, which finishes its borrow: the minute drops to 1 and the
		// display reads 0:01:58.
		Host.Tap(g.pause.return_button);
		Assert.Equal(1, g.race.minute);
		Assert.Equal("0:01:58", g.race.RACE_TIME_GUI.text);
	}

	[Theory]
	[InlineData(1, "RELOAD", "GAME")]
	[InlineData(2, "RELOAD", "GAME_SNOW")]
	[InlineData(3, "ok_exit", "Menu")]
	public void TimeOutBrakesTheTruckRefusesPauseAndOffersAReloadOfTheSceneAndAnExit(int ladder, string button, string requested)
	{
		Started(ladder, 3);
		Game g = GameScene();
		Select(g);
		Time.timeScale = 25f; // fast-forward: half a second a frame
		// The cap of 1000 frames ends the loop if TIME_OUT never turns 1, so the assert that
		// follows fails instead of the test hanging.
		for (int i = 0; i < 1000 && CARRER_MODE.TIME_OUT == 0; i++) Host.Frame();
		Assert.Equal(1, CARRER_MODE.TIME_OUT);
		Host.Frame();
		Assert.True(g.race.SHOW_TIMEOUT.activeSelf && g.race.RELOAD.activeSelf && !g.race.win_img.activeSelf);
		// After the time-out, controls are locked with canControls at 1, and one more frame sets
		// the active truck's rear brake torque to 1500.
		Assert.Equal(1, CarControllerV2.canControls);
		Host.Frame();
		Assert.Equal(1500f, GameObject.FindGameObjectsWithTag("Player")[0].GetComponent<CarControllerV2>().RearLeftWheel.brakeTorque);
		// Escape and the pause button both leave PAUSES false once the time-out panel is up.
		Host.PressKey(KeyCode.Escape);
		Host.Tap(g.pause.pause_button);
		Assert.False(PAUSE.PAUSES);
		// Ladders 1 and 2 reload their own scene through RELOAD, while ladder 3 leaves to Menu
		// through ok_exit; in all three the saved index stays 0.
		Host.Tap(Obj(g.race, button));
		Assert.Equal(requested, Host.LevelLoaded);
		Assert.Equal(0, PlayerPrefs.GetInt(Keys[ladder]));
	}

	// Regression: Syberia's race 6 left mode 1, so the race scene set up no race and CarChange found no truck.
	[Fact]
	public void SyberiaRaceSixSetsUpItsRaceAndTruck()
	{
		// Index 5 of Syberia costs exactly 2000, so this starts race 6.
		MonoBehaviour s = Ladder(2, 5, 2000);
		Host.Tap(Obj(s, "PORTFEL"));
		Host.Frame();
		Host.Tap(Obj(s, "START_RACE"));
		Assert.Equal("GAME_SNOW", Host.LevelLoaded);
		Game g = GameScene();
		Assert.True(g.race.RACE6.activeSelf);
		// Race 6's clock starts at 2 minutes 31 seconds, and only RACE6_CAR is an active Player.
		Assert.Equal(new[] { 2, 31 }, new[] { g.race.minute, (int)g.race.second });
		Assert.Equal(new[] { g.cars.RACE6_CAR }, GameObject.FindGameObjectsWithTag("Player"));
	}
}
