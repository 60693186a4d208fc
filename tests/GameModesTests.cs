/*
 * Plays each game mode through the GAME scene in Host. Orientation is a timed route with a start
 * gate and four flags, delivery is timed checkpoints with cargo that must stay near the truck,
 * parking is one drawn spot out of five plus an obstacle that fails the run, and search counts
 * fuel tanks into two labels. Mode writes the statics the menu would leave and creates the Player
 * truck, which every other helper uses, so it must run first. Touch drives onto a target and away
 * so trigger entries and their periodic checks run. Win buttons pay into the MONEY pref and load
 * Menu, and MenuAfter checks which money pop-up that menu shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Orientation, delivery, parking and search, as a game scene joins them.</summary>
public class GameModesTests
{
	/// <summary>
	/// Set by Mode and moved by Touch; helpers that use it must run after Mode.
	/// </summary>
	GameObject truck;
	/// <summary>
	/// A point away from the targets, so moving there ends the contact and a later Touch counts as
	/// a new entry.
	/// </summary>
	static readonly Vector3 Away = new Vector3(-500, -500, 0);

	public GameModesTests() { Host.Reset(); }

	/// <summary>The statics the menu leaves for one mode (the others zeroed); Select pressed; the GAME scene.</summary>
	void Mode(int orient = 0, int delivery = 0, int parking = 0, int search = 0)
	{
		Menu.ORIENT_MODE = orient; DOSTAVKA_MODE.DOSTAVKA_MODES = delivery; PARKOVKA_MODE.PARKOVKA_MODES = parking;
		Menu.SEARCH_MODE = search; Menu.FREERIDE_MODE = 0; Career.CARRER_MODE = 0;
		// Every mode's payout and every run-ending flag are zeroed, so only the chosen mode can
		// pay or end the run.
		ORIENTATION.MONEY_ADD = 0; DOSTAVKA_MODE.MONEY_ADDS = 0; PARKOVKA_MODE.MONEY_ADDS = 0;
		waterline.SHOW_WATER_LEVEl = 0; PAUSE.PAUSES = false; proverkaGRUZ.LOST = 0; Checkpoint.OP = 0;
		// SHOW_FLAG follows orient, so flags are shown only in orientation.
		CarControllerV2.canControls = 0; CarChange.selectScreen = false; CarChange.SHOW_FLAG = orient;
		Host.Open("GAME");
		truck = Host.Box("truck");
		truck.tag = "Player";
		truck.AddComponent<Rigidbody>();
	}

	/// <summary>An end screen hidden at the start, its buttons on it.</summary>
	static void EndScreen(GameObject screen, params GameObject[] buttons)
	{
		screen.SetActive(false);
		// Parenting the buttons to the screen makes their activeInHierarchy follow it, which the
		// lost-cargo and parking-fail tests check.
		foreach (GameObject b in buttons) b.transform.parent = screen.transform;
	}

	static GameObject Trigger<T>(GameObject box) where T : MonoBehaviour
	{
		box.AddComponent<T>();
		box.GetComponent<Collider>().isTrigger = true;
		return box;
	}

	/// <summary>The truck drives onto the object, then away, and the 20-frame checks run.</summary>
	void Touch(GameObject target)
	{
		// One frame on the target gives the entry; the 20 frames away let the scripts' periodic
		// checks notice it.
		truck.transform.position = target.transform.position;
		Host.Frame();
		truck.transform.position = Away;
		Host.Frames(20);
	}

	/// <summary>The next scene: the menu, its pop-ups hidden as the scene starts them.</summary>
	static Menu MenuAfter()
	{
		// Valid only right after a tap that loaded Menu; the three money pop-ups are hidden, then
		// one frame lets the menu decide which to show.
		Assert.Equal("Menu", Host.LevelLoaded);
		Menu menu = Host.Build<Menu>();
		menu.MONEY1.SetActive(false); menu.MONEY2.SetActive(false); menu.MONEY3.SetActive(false);
		Host.Frame();
		Assert.False(menu.Start_Game.activeSelf);
		return menu;
	}

	ORIENTATION Orientation(int minute, float second)
	{
		Mode(orient: 1);
		ORIENTATION o = Host.Build<ORIENTATION>();
		o.camera.AddComponent<GUILayer>();
		// The countdown start is set before the first frame so the script begins from it.
		o.minute = minute; o.second = second;
		EndScreen(o.win_img, o.win_ok);
		EndScreen(o.SHOW_TIMEOUT, o.RELOAD, o.EXIT_TIMEOUT);
		// Each flag is a checkpoint trigger, hidden until the orientation script shows it.
		foreach (GameObject f in new[] { o.flag, o.flag1, o.flag2, o.flag3 }) { Trigger<Checkpoint>(f); f.SetActive(false); }
		Host.Frame();
		return o;
	}

	[Fact]
	public void OrientationRouteGateFourFlagsWinPays500AndMenuShowsMoney1()
	{
		ORIENTATION o = Orientation(3, 30);
		GameObject[] routes = { o.CHOOSE1, o.CHOOSE2, o.CHOOSE3, o.CHOOSE4, o.CHOOSE5, o.CHOOSE6, o.CHOOSE7, o.CHOOSE8, o.CHOOSE9, o.CHOOSE10, o.CHOOSE11 };
		// Exactly one of the eleven routes is shown.
		Assert.Single(routes, r => r.activeSelf);
		Assert.True(o.flag3.activeSelf);
		GameObject gate = Host.Box("START");
		Trigger<Checkpoint>(gate).GetComponent<Checkpoint>().START_GATE = 1;
		// Before the gate the clock already runs: 100 frames take it below 3:29.
		Host.Frames(100);
		Assert.True(o.second < 29);
		Touch(gate);
		// Crossing the start gate restarts the countdown from 3:30; 21 frames later the seconds
		// are back above 29 and the label shows 0:03:29, with the fraction dropped.
		Assert.Equal(3, o.minute);
		Assert.True(o.second > 29);
		Assert.Equal("0:03:29", o.ORIENTTIME_GUI.text);
		foreach (GameObject f in new[] { o.flag, o.flag1, o.flag2 }) Touch(f);
		Assert.Equal(3, ORIENTATION.CH);
		Assert.False(o.win_img.activeSelf);
		Touch(o.flag3);
		Assert.True(o.win_img.activeSelf);
		// The win locks the truck by setting canControls to 1.
		Assert.Equal(1, CarControllerV2.canControls);
		Host.Tap(o.win_ok);
		Assert.Equal(500, PlayerPrefs.GetInt("MONEY"));
		Assert.True(MenuAfter().MONEY1.activeSelf);
	}

	[Fact]
	public void OrientationFlagTouchedAgainCountsOnce()
	{
		ORIENTATION o = Orientation(3, 30);
		Touch(o.flag2);
		Touch(o.flag2);
		Assert.True(o.flag2.activeSelf);
		// A second touch of the same flag adds nothing, so both counters stay at 1 and the flag
		// stays shown.
		Assert.Equal(1, ORIENTATION.CH);
		Assert.Equal(1, Checkpoint.SOBR);
	}

	// Regression: RELOAD was hidden in Start and never shown on the time-out screen.
	[Theory]
	[InlineData("RELOAD", "GAME")]
	[InlineData("EXIT_TIMEOUT", "Menu")]
	public void OrientationTimeOutOffersReloadAndExit(string button, string level)
	{
		ORIENTATION o = Orientation(0, 2);
		// A 2-second clock runs out within 60 frames, showing the time-out screen and locking the
		// truck.
		Host.Frames(60);
		Assert.Equal(1, ORIENTATION.TIME_OUT);
		Assert.True(o.SHOW_TIMEOUT.activeSelf);
		Assert.Equal(1, CarControllerV2.canControls);
		Host.Tap(button == "RELOAD" ? o.RELOAD : o.EXIT_TIMEOUT);
		Assert.Equal(level, Host.LevelLoaded);
	}

	// Regression: the clock ran while CHECK < 4 (never raised), so time-out fell on the win screen.
	[Fact]
	public void OrientationClockStopsAfterTheFourthFlag()
	{
		ORIENTATION o = Orientation(0, 5);
		foreach (GameObject f in new[] { o.flag, o.flag1, o.flag2, o.flag3 }) Touch(f);
		Assert.True(o.win_img.activeSelf);
		// After the fourth flag the clock is stopped, so even 300 frames on a 5-second clock bring
		// no time-out and the win still pays.
		Host.Frames(300);
		Assert.Equal(0, ORIENTATION.TIME_OUT);
		Assert.False(o.SHOW_TIMEOUT.activeSelf);
		Host.Tap(o.win_ok);
		Assert.Equal(500, PlayerPrefs.GetInt("MONEY"));
	}

	DOSTAVKA_MODE Delivery(int minute, float second, out proverkaGRUZ cargo)
	{
		Mode(delivery: 1);
		DOSTAVKA_MODE d = Host.Build<DOSTAVKA_MODE>();
		d.camera.AddComponent<GUILayer>();
		d.minute = minute; d.second = second;
		EndScreen(d.win_img, d.win_ok);
		EndScreen(d.SHOW_TIMEOUT, d.RELOAD, d.EXIT_TIMEOUT);
		cargo = Host.Build<proverkaGRUZ>();
		cargo.cargolost_img.SetActive(false);
		cargo.Truck = truck.transform;
		// The cargo starts 3 units above the truck and parented to it, so it travels with the
		// truck until a test moves or unparents it.
		cargo.transform.position = truck.transform.position + new Vector3(0, 3, 0);
		cargo.transform.parent = truck.transform;
		Host.Frame();
		return d;
	}

	[Fact]
	public void DeliveryFourCheckpointsWinPays500AndMenuShowsMoney2()
	{
		DOSTAVKA_MODE d = Delivery(5, 30, out proverkaGRUZ cargo);
		for (int i = 0; i < 4; i++)
		{
			Assert.False(d.win_img.activeSelf);
			Touch(Trigger<Checkpoint>(Host.Box("POINT" + i)));
		}
		Assert.Equal(4, DOSTAVKA_MODE.DOST);
		Assert.True(d.win_img.activeSelf);
		// Once the win is shown, moving the cargo far away no longer marks it lost.
		cargo.transform.position = new Vector3(900, 900, 0);
		Host.Frames(20);
		Assert.Equal(0, proverkaGRUZ.LOST);
		Host.Tap(d.win_ok);
		Assert.Equal(500, PlayerPrefs.GetInt("MONEY"));
		Assert.True(MenuAfter().MONEY2.activeSelf);
	}

	[Theory]
	[InlineData(7f, 0)]
	[InlineData(9f, 1)]
	public void DeliveryCargoFarFromTheTruckIsLost(float distance, int lost)
	{
		DOSTAVKA_MODE d = Delivery(5, 30, out proverkaGRUZ cargo);
		Touch(Trigger<Checkpoint>(Host.Box("POINT")));
		cargo.transform.position = truck.transform.position + new Vector3(distance, 0, 0);
		Host.Frames(20);
		// The clock's seconds are sampled after loss could have happened, then compared 20 frames
		// later: frozen when lost, still counting when kept.
		float second = d.second;
		// The loss distance lies between 7 and 9 units: 7 keeps the cargo and truck mesh, 9 loses
		// them and shows the lost image.
		Host.Frames(20);
		Assert.Equal(lost, proverkaGRUZ.LOST);
		Assert.Equal(lost == 1, cargo.cargolost_img.activeSelf);
		Assert.Equal(lost == 0, cargo.TRUECKMESH.activeSelf);
		Assert.Equal(lost == 1, d.second == second);
	}

	// Lost cargo ends the run: later checkpoints neither count nor win, the truck is locked, and
	// the time-out screen's reload and exit answer over the cargo-lost image; the menu clears it.
	[Fact]
	public void DeliveryLostCargoEndsTheRunWithReloadAndExit()
	{
		DOSTAVKA_MODE d = Delivery(5, 30, out proverkaGRUZ cargo);
		Touch(Trigger<Checkpoint>(Host.Box("POINT")));
		// Unparented so the cargo stays far away while the truck moves to later checkpoints.
		cargo.transform.parent = null;
		cargo.transform.position = new Vector3(900, 900, 0);
		Host.Frames(20);
		for (int i = 0; i < 3; i++) Touch(Trigger<Checkpoint>(Host.Box("POINT" + i)));
		// After the loss no later checkpoint counts, so CH stays at the one reached before it.
		Assert.Equal(1, DOSTAVKA_MODE.CH);
		Assert.False(d.win_img.activeSelf);
		Assert.True(cargo.cargolost_img.activeSelf && d.RELOAD.activeInHierarchy && d.EXIT_TIMEOUT.activeInHierarchy);
		Assert.Equal(1, CarControllerV2.canControls);
		Host.Tap(d.EXIT_TIMEOUT);
		Assert.Equal("Menu", Host.LevelLoaded);
		Assert.Equal(0, DOSTAVKA_MODE.MONEY_ADDS);
		// Starting the menu clears LOST, which would otherwise carry into the next run.
		Host.Build<Menu>();
		Host.Frame();
		Assert.Equal(0, proverkaGRUZ.LOST);
	}

	[Theory]
	[InlineData("RELOAD", "GAME")]
	[InlineData("EXIT_TIMEOUT", "Menu")]
	public void DeliveryTimeOutOffersReloadAndExit(string button, string level)
	{
		DOSTAVKA_MODE d = Delivery(0, 2, out proverkaGRUZ cargo);
		Host.Frames(60);
		Assert.Equal(1, DOSTAVKA_MODE.TIME_OUT);
		Assert.True(d.SHOW_TIMEOUT.activeSelf);
		Host.Tap(button == "RELOAD" ? d.RELOAD : d.EXIT_TIMEOUT);
		Assert.Equal(level, Host.LevelLoaded);
	}

	PARKOVKA_MODE Parking(out GameObject[] spots, out GameObject cone)
	{
		Mode(parking: 1);
		// Set after Mode so the draw is fixed at 3, which shows only the third spot.
		Menu.RAND_PARKING = 3;
		PARKOVKA_MODE p = Host.Build<PARKOVKA_MODE>();
		p.camera.AddComponent<GUILayer>();
		EndScreen(p.win_img, p.win_ok);
		EndScreen(p.win_failed, p.failed_ok, p.RELOAD);
		spots = new[] { p.CHOOSE_PARK1, p.CHOOSE_PARK2, p.CHOOSE_PARK3, p.CHOOSE_PARK4, p.CHOOSE_PARK5 };
		foreach (GameObject s in spots) Trigger<park_check>(s);
		cone = Host.Box("cone");
		// The cone is the Parkovka obstacle; touching it before a win fails the run.
		cone.AddComponent<Parkovka>();
		Host.Frame();
		return p;
	}

	[Fact]
	public void ParkingOnlyTheDrawnSpotWinsAndOkPays200AndMenuShowsMoney3()
	{
		PARKOVKA_MODE p = Parking(out GameObject[] spots, out GameObject cone);
		Assert.Equal(new[] { false, false, true, false, false }, spots.Select(s => s.activeSelf));
		Touch(p.CHOOSE_PARK3);
		Assert.True(p.win_img.activeSelf);
		// After the win, touching the cone no longer fails the run.
		Touch(cone);
		Assert.False(p.win_failed.activeSelf);
		Host.Tap(p.win_ok);
		Assert.Equal(200, PlayerPrefs.GetInt("MONEY"));
		Assert.True(MenuAfter().MONEY3.activeSelf);
	}

	[Theory]
	[InlineData("RELOAD", "GAME")]
	[InlineData("failed_ok", "Menu")]
	public void ParkingObstacleFailsWithReloadOrExit(string button, string level)
	{
		PARKOVKA_MODE p = Parking(out GameObject[] spots, out GameObject cone);
		Touch(cone);
		Assert.True(p.win_failed.activeSelf);
		Assert.True(p.RELOAD.activeInHierarchy);
		Host.Tap(button == "RELOAD" ? p.RELOAD : p.failed_ok);
		Assert.Equal(level, Host.LevelLoaded);
		// A failed run pays nothing, whichever button leaves it.
		Assert.Equal(0, PlayerPrefs.GetInt("MONEY"));
	}

	TEXTS Search(int tanks, out GameObject[] found)
	{
		Mode(search: 1);
		TEXTS t = Host.Build<TEXTS>();
		// Hidden here so the assert can show that search mode turns MOBILE_GUI on.
		t.MOBILE_GUI.SetActive(false);
		GAME_TYPE g = Host.Build<GAME_TYPE>();
		g.TANKS = found = Enumerable.Range(0, tanks).Select(i => Host.Box("tank" + i)).ToArray();
		Host.Frame();
		return t;
	}

	[Fact]
	public void SearchEachTankCountsOnceIntoBothLabels()
	{
		TEXTS t = Search(2, out GameObject[] tanks);
		Assert.True(t.MOBILE_GUI.activeSelf);
		// The total shown is always 100, whatever number of tanks exists.
		Assert.Equal("Found fuel tanks: 0/100", t.FIND_GUI1.text);
		truck.transform.position = tanks[0].transform.position;
		// Five frames on a tank are enough to collect it: the tank is hidden and both labels count
		// it.
		Host.Frames(5);
		Assert.False(tanks[0].activeSelf);
		Assert.Equal("Found fuel tanks: 1/100", t.FIND_GUI1.text);
		Assert.Equal("Найдено обьектов: 1/100", t.FIND_GUI2.text);
		Touch(tanks[1]);
		Assert.Equal("Found fuel tanks: 2/100", t.FIND_GUI1.text);
	}

	// Regression: at 100 the labels stopped updating and stayed at 99/100.
	[Fact]
	public void SearchHundredthTankShows100()
	{
		TEXTS t = Search(100, out GameObject[] tanks);
		// One frame on each of the 100 tanks collects every one, and the labels reach 100/100.
		foreach (GameObject tank in tanks) { truck.transform.position = tank.transform.position; Host.Frame(); }
		Assert.Equal(100, TEXTS.FINDS);
		Assert.Equal("Found fuel tanks: 100/100", t.FIND_GUI1.text);
		Assert.Equal("Найдено обьектов: 100/100", t.FIND_GUI2.text);
	}
}
