/*
 * Tests of the garage scene's GARAGE, ROTATION_GARAGE and LANGUAGE_GARAGE scripts, driven through
 * PlayerPrefs and simulated taps. Each test starts from Host.Reset with PAUSE.PAUSES cleared.
 * Garage then writes the money, chosen truck, language and CAR2..CAR11 lock keys before building
 * GARAGE, so the script finds every key it reads. Step and Host.Tap drive browsing, buying and
 * selecting. AssertShows checks that GARAGE.CAR_SELECTOR, the one active truck model and the
 * caption agree. The lamp tests wire ROTATION_GARAGE to the main camera and a MouseOrbit and
 * compare its fixed pose with orbiting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests
{
	/// <summary>
	/// Expected captions: row 0 for LANGUAGE 0 and row 1 for LANGUAGE 1, each indexed by truck
	/// 0..10. AssertShows trims trailing spaces before comparing, so padding in the shown text is
	/// allowed.
	/// </summary>
	static readonly string[][] Names = {
		new[] { "UAZ 3151", "UAZ 452V", "UAZ 451DM", "UAZ 3162T", "UAZ 302", "UAZ 451", "UAZ 2360", "UAZ 3160", "UAZ 460 B", "UAZ 2970", "UAZ 3907" },
		new[] { "УАЗ 3151", "УАЗ 452 В", "УАЗ 451 ДМ", "УАЗ 3162T", "УАЗ 302", "УАЗ 451", "УАЗ 2360", "УАЗ 3160", "УАЗ 460 Б", "УАЗ 2970", "УАЗ 3907" } };

	/// <summary>
	/// xUnit builds a new instance per test, so this runs before each one; clearing the pause flag
	/// keeps the paused-lamp test from leaking into later tests.
	/// </summary>
	public GarageTests() { Host.Reset(); PAUSE.PAUSES = false; }

	// The prefs the menu's first run leaves (CAR2..CAR11 locked), then the garage scene opened.
	static GARAGE Garage(int money, int select = 0, int lang = 0, int owned = 0)
	{
		PlayerPrefs.SetInt("MONEY", money);
		PlayerPrefs.SetInt("SELECT_CAR", select);
		PlayerPrefs.SetInt("LANGUAGE", lang);
		// owned picks the unlocked trucks, with 0 meaning owned and 1 locked. -1 unlocks
		// CAR2..CAR11; owned 4 unlocks only CAR4; the default 0 unlocks none, since n starts at 2.
		// CAR1 has no key and is treated as always owned.
		for (int n = 2; n <= 11; n++) PlayerPrefs.SetInt("CAR" + n, owned == -1 || owned == n ? 0 : 1);
		// The stale 7 shows that opening the garage restarts browsing at index 0; every test
		// expects index 0 after opening, whatever SELECT_CAR holds.
		GARAGE.CAR_SELECTOR = 7;	// left from an earlier visit
		Host.Open("Garage");
		GARAGE g = Host.Build<GARAGE>();
		// The frame runs before returning, so callers assert on what the script shows after it has
		// already run once with these prefs.
		Host.Frame();
		return g;
	}

	static GameObject[] Cars(GARAGE g) { return new[] { g.CAR1, g.CAR2, g.CAR3, g.CAR4, g.CAR5, g.CAR6, g.CAR7, g.CAR8, g.CAR9, g.CAR10, g.CAR11 }; }

	/// <summary>
	/// All n taps come before a single frame. The browse test shows that each tap moves the index
	/// at once, so this frame only refreshes per-frame state such as the buy button's colour.
	/// </summary>
	static void Step(GARAGE g, int n) { for (int i = 0; i < n; i++) Host.Tap(g.CAR_VPRAVO); Host.Frame(); }

	static void AssertShows(GARAGE g, int index, int lang)
	{
		Assert.Equal(index, GARAGE.CAR_SELECTOR);
		// Each model maps to its index when active and to -1 otherwise, and the -1 entries are
		// dropped. The result must be exactly [index], so a second active model, or none, fails.
		Assert.Equal(new[] { index }, Cars(g).Select((c, i) => c.activeSelf ? i : -1).Where(i => i >= 0));
		Assert.Equal(Names[lang][index], g.CAR_GUI.text.TrimEnd());
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void Browse_ArrowsStepThroughElevenTrucksWithinBounds(int lang)
	{
		GARAGE g = Garage(1500, lang: lang);
		AssertShows(g, 0, lang);
		Assert.Equal("1500", g.MONEY_GUI.text);
		// A tap to the left at index 0 must keep the index at 0.
		Host.Tap(g.CAR_VLEVO);
		AssertShows(g, 0, lang);
		for (int i = 1; i <= 10; i++) { Host.Tap(g.CAR_VPRAVO); AssertShows(g, i, lang); }
		Host.Tap(g.CAR_VPRAVO);
		AssertShows(g, 10, lang);
		// Twelve taps so far, of which only the ten steps from 0 to 10 moved the selection.
		Assert.Equal(10, AudioSource.played.Count);	// a tap at either end gives no click
		Host.Tap(g.CAR_VLEVO);
		AssertShows(g, 9, lang);
	}

	[Theory]
	[InlineData(1, 2000)]
	[InlineData(2, 2500)]
	[InlineData(3, 3500)]
	[InlineData(4, 4000)]
	[InlineData(5, 4300)]
	[InlineData(6, 4800)]
	[InlineData(7, 5500)]
	[InlineData(8, 6200)]
	[InlineData(9, 6800)]
	[InlineData(10, 7500)]
	public void Buy_TakesThePriceOnlyWhenCoinsCoverIt(int index, int price)
	{
		// One coin short of the price: for index 1 the price is 2000, so MONEY is 1999 and the
		// first buy tap must change nothing.
		GARAGE g = Garage(price - 1);
		Step(g, index);
		GameObject[] prices = { g.CAR_2_PRICE, g.CAR_3_PRICE, g.CAR_4_PRICE, g.CAR_5_PRICE, g.CAR_6_PRICE, g.CAR_7_PRICE, g.CAR_8_PRICE, g.CAR_9_PRICE, g.CAR_10_PRICE, g.CAR_11_PRICE };
		// prices[0] belongs to CAR2, so truck index i shows only prices[i - 1]. For index 1 the
		// expected list is [0].
		Assert.Equal(new[] { index - 1 }, prices.Select((p, i) => p.activeSelf ? i : -1).Where(i => i >= 0));
		Assert.True(g.CAR_LOCK.activeSelf);
		Assert.True(g.CAR_BUY.activeSelf);
		Assert.False(g.CAR_SELECT.activeSelf);
		// Gray marks a buy button whose tap would take nothing.
		Assert.Equal(Color.gray, g.CAR_BUY.renderer.material.color);
		Host.Tap(g.CAR_BUY);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("MONEY"));
		// Truck index i is stored under key CAR(i+1), because index 0 is CAR1; 1 still means
		// locked.
		Assert.Equal(1, PlayerPrefs.GetInt("CAR" + (index + 1)));

		// MONEY is written straight to PlayerPrefs, and one frame turns the button white, so the
		// script rereads the money every frame.
		PlayerPrefs.SetInt("MONEY", price + 300);
		Host.Frame();
		Assert.Equal(Color.white, g.CAR_BUY.renderer.material.color);
		Host.Tap(g.CAR_BUY);
		// Price plus 300 leaves exactly 300, for example 2300 - 2000 for index 1, which proves the
		// full price was taken once.
		Assert.Equal(300, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(0, PlayerPrefs.GetInt("CAR" + (index + 1)));
		Assert.Contains(g.COINS, AudioSource.played);
		Assert.Equal("300", g.MONEY_GUI.text);
		Assert.False(g.CAR_LOCK.activeSelf);
		Assert.False(g.CAR_BUY.activeSelf);
		Assert.False(prices[index - 1].activeSelf);
		Assert.True(g.CAR_SELECT.activeSelf);
		Host.Tap(g.CAR_BUY);	// hidden now: nothing more is taken
		Assert.Equal(300, PlayerPrefs.GetInt("MONEY"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	[InlineData(8)]
	[InlineData(9)]
	[InlineData(10)]
	public void Select_SavesTheOwnedTruckAndShowsItSelected(int index)
	{
		// owned -1 unlocks every truck. The saved choice is kept off the truck under test so that
		// SELECT is offered: index 0 starts with truck 1 saved, and every other index with truck
		// 0.
		GARAGE g = Garage(0, select: index == 0 ? 1 : 0, owned: -1);
		Step(g, index);
		Assert.True(g.CAR_SELECT.activeSelf);
		Assert.False(g.CAR_SELECTED.activeSelf);
		Host.Tap(g.CAR_SELECT);
		// The frame lets the SELECTED and SELECT buttons swap before they are checked.
		Host.Frame();
		Assert.Equal(index, PlayerPrefs.GetInt("SELECT_CAR"));
		Assert.True(g.CAR_SELECTED.activeSelf);
		Assert.False(g.CAR_SELECT.activeSelf);
		Assert.False(g.CAR_LOCK.activeSelf);
		// After this tap, SELECT_CAR still holds index, but the neighbour shown is not the saved
		// truck.
		Host.Tap(index == 0 ? g.CAR_VPRAVO : g.CAR_VLEVO);	// a neighbour offers select again
		Assert.True(g.CAR_SELECT.activeSelf);
		Assert.False(g.CAR_SELECTED.activeSelf);
	}

	[Fact]
	public void Select_LockedTrucksOfferNoSelectWhateverIsChosen()
	{
		// Only CAR4 (index 3) is owned, and it is also the saved choice. Every other index shows
		// the lock, none offers SELECT, and a SELECT tap anywhere leaves SELECT_CAR at 3.
		GARAGE g = Garage(0, select: 3, owned: 4);
		for (int i = 1; i <= 10; i++)
		{
			Host.Tap(g.CAR_VPRAVO);
			Assert.Equal(i != 3, g.CAR_LOCK.activeSelf);
			Assert.False(g.CAR_SELECT.activeSelf);
			Assert.Equal(i == 3, g.CAR_SELECTED.activeSelf);
			Host.Tap(g.CAR_SELECT);
			Assert.Equal(3, PlayerPrefs.GetInt("SELECT_CAR"));
		}
	}

	[Fact]
	public void Back_RequestsTheMenu()
	{
		GARAGE g = Garage(0);
		Step(g, 2);
		Host.Tap(g.BAck_To_Menu);
		Assert.Equal("Menu", Host.LevelLoaded);
		// The menu click must be the last sound played, after the clicks of the two steps.
		Assert.Equal(g.Click, AudioSource.played.Last());
	}

	static ROTATION_GARAGE Lamp()
	{
		// Builds the lamp script and points it at the main camera's transform. Its MouseOrbit
		// circles a CAR1 box, so the orbit has a target once the lamp enables it.
		Host.Open("Garage");
		ROTATION_GARAGE r = Host.Build<ROTATION_GARAGE>();
		r.Cameras = Camera.main.transform;
		r.PCScript3 = Camera.main.gameObject.AddComponent<MouseOrbit>();
		r.PCScript3.target = Host.Box("CAR1").transform;
		Host.Frame();
		return r;
	}

	static void AssertFixedPose(ROTATION_GARAGE r)
	{
		// The fixed pose is a set position and rotation, with the orbit off and the lamp white.
		Assert.True(r.Cameras.position == new Vector3(-5.19f, 3.86f, -4.61f));
		Assert.True(r.Cameras.eulerAngles == new Vector3(15f, 113.91f, 0f));
		Assert.False(r.PCScript3.enabled);
		Assert.Equal(Color.white, r.light.renderer.material.color);
	}

	[Fact]
	public void Camera_LampTogglesFixedPoseAndOrbit()
	{
		ROTATION_GARAGE r = Lamp();
		AssertFixedPose(r);
		Host.Tap(r.gameObject);
		Host.Frame();
		Assert.True(r.PCScript3.enabled);
		Assert.Equal(Color.yellow, r.light.renderer.material.color);
		// A drag while orbit is on must move the camera off the fixed position, which shows that
		// MouseOrbit now drives it.
		Host.Drag(5, 0);
		Assert.False(r.Cameras.position == new Vector3(-5.19f, 3.86f, -4.61f));
		Host.Tap(r.gameObject);
		Host.Frame();
		AssertFixedPose(r);
		// Two lamp taps give two clicks; tapping back restores the exact fixed pose.
		Assert.Equal(2, AudioSource.played.Count(c => c == r.Click));
	}

	[Fact]
	public void Camera_LampIgnoresTapsWhilePaused()
	{
		ROTATION_GARAGE r = Lamp();
		// While paused, a tap must leave the orbit off and the lamp white.
		PAUSE.PAUSES = true;
		Host.Tap(r.gameObject);
		Host.Frame();
		AssertFixedPose(r);
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(1, true)]
	public void Caption_ShowsInTheSavedLanguage(int lang, bool russian)
	{
		PlayerPrefs.SetInt("LANGUAGE", lang);
		Host.Open("Garage");
		LANGUAGE_GARAGE l = Host.Build<LANGUAGE_GARAGE>();
		// Each camera starts in the state opposite to the expected one, so the asserts show that
		// the script set both from LANGUAGE.
		l.RUS_CAM.SetActive(!russian);
		l.ENG_CAM.SetActive(russian);
		Host.Frame();
		Assert.Equal(russian, l.RUS_CAM.activeSelf);
		Assert.Equal(!russian, l.ENG_CAM.activeSelf);
	}
}
